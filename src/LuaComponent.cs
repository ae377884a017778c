/*
 * Attaches a Lua object to a GameObject and forwards Unity lifecycle messages to its Lua methods.
 * Add builds the instance by calling the class table's "new", stores it and runs CallAwake. Each
 * later message looks up a function of the same name on the instance table and calls it with the
 * table as argument. Once OnDestroy disposes the table, every call returns early.
 */
using UnityEngine;
using LuaInterface;
public class LuaComponent : MonoBehaviour
{
    LuaTable table;
    bool IsAwaked;
    /// <summary>
    /// Returns null, with no component added, when the class has no "new" or "new" returns nil.
    /// </summary>
    public static LuaTable Add(GameObject go, LuaTable tableClass)
    {
        LuaFunction func = tableClass.GetLuaFunction("new");
        if (func == null)
            return null;
        LuaTable table = func.Invoke<LuaTable, LuaTable>(tableClass);
        func.Dispose();
        if (table == null)
            return null;
        // On an active object Unity sends OnEnable during AddComponent. The table is still null
        // then, so that call does nothing, and CallAwake sends OnEnable itself.
        LuaComponent comp = go.AddComponent<LuaComponent>();
        comp.table = table;
        comp.CallAwake();
        return comp.table;
    }

    public static LuaTable Get(GameObject go, LuaTable table)
    {
        foreach (LuaComponent comp in go.GetComponents<LuaComponent>())
        {
            // Matches by comparing the string form of the instance's metatable with the class
            // table's string. A copy or a component added without Add has no table.
            if (comp.table == null)
                continue;
            LuaTable meta = comp.table.GetMetaTable();
            bool found = table.ToString() == meta.ToString();
            meta.Dispose();
            if (found)
                return comp.table;
        }
        return null;
    }

    void CallAwake()
    {
        // Set before Awake runs, so the Lua Awake can already use self.gameObject and
        // self.transform.
        this.table["gameObject"] = this.gameObject;
        this.table["transform"] = this.transform;
        IsAwaked = true;
        CallLuaFunction("Awake", this.table);
        if (this.gameObject.activeInHierarchy)
            CallLuaFunction("OnEnable", this.table);
    }

    void OnEnable()
    {
        CallLuaFunction("OnEnable", this.table);
    }
    void OnDisable()
    {
        CallLuaFunction("OnDisable", this.table);
    }
    void Start()
    {
        CallLuaFunction("Start", this.table);
    }
    void OnAnimationEvent(AnimationEvent e)
    {
        // Goes through CallCompLuaFunc because it passes two values: the instance table and the
        // event.
        this.CallCompLuaFunc("OnAnimationEvent", this.table, e);
    }
    void OnSpawn()
    {
        CallLuaFunction("OnSpawn", this.table);
    }
    void OnDespawn()
    {
        CallLuaFunction("OnDespawn", this.table);
    }
    void OnDestroy()
    {
        // The Lua OnDestroy must run before the table is disposed. Setting the table to null makes
        // any later callback return at the null check.
        CallLuaFunction("OnDestroy", this.table);
        if (this.table != null)
            this.table.Dispose();
        this.table = null;
    }
    void CallLuaFunction(string funcName, LuaTable tab)
    {
        if (this.table == null)
            return;
        // The function is looked up and disposed on every call, so Lua can replace it at runtime.
        LuaFunction func = this.table.GetLuaFunction(funcName);
        if (func != null)
        {
            func.Call(tab);
            func.Dispose();
            func = null;
        }
    }
    public void CallCompLuaFunc(string funcName, params object[] args)
    {
        if (this.table == null)
            return;
        LuaFunction func = this.table.GetLuaFunction(funcName);
        if (func != null)
        {
            // LazyCall accepts any number of arguments. CallLuaFunction uses Call with the single
            // table.
            func.LazyCall(args);
            func.Dispose();
            func = null;
        }
    }
}
