/*
 * Lets an Animator state run a Lua script. On the first state entry it loads the script, takes the
 * returned table and copies the injected values into it. It also caches the table's OnStateEnter
 * and OnStateUpdate. Every later enter or update calls those functions with the table as the first
 * argument, then the animator, state info and layer.
 */
using UnityEngine; 

using LuaInterface;

public class LuaStateMachineBehaviour : StateMachineBehaviour
{
    public string script = null;
    public GenericList injections;
    LuaFunction enterFunc = null;
    LuaFunction updateFunc = null;
    LuaTable self = null;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Loading happens once for each behaviour instance. Afterwards self is set and later
        // entries skip this block.
        if (self == null && !string.IsNullOrEmpty(script))
        {
            // The script must return a table as its first value.
            LuaTable[] table = LuaMgr.Instance.Lua.DoFile<LuaTable[]>(script);
            Debug.LogWarningFormat("LuaStateMachineBehaviour name = {0}", this.name);
            self = table[0];

            // Each GenericList item becomes a field of the Lua table under its name, so the script
            // reads it as self.name.
            for(int i = 0;i < injections.Count; ++i)
            {
                object[] item = injections.GetItem(i);
                string name = item[0] as string;
                object value = item[1];
                self[name] = value;
            }

            // Either function may be missing, and the null checks below then skip it.
            enterFunc = self.GetLuaFunction("OnStateEnter");
            updateFunc = self.GetLuaFunction("OnStateUpdate");
        }

        if (enterFunc != null)
            enterFunc.Call(self, animator, stateInfo, layerIndex); 
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (updateFunc != null)
            updateFunc.Call(self, animator, stateInfo, layerIndex);
    }
}
