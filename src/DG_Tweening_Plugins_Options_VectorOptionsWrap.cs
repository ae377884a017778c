/*
 * Gives Lua scripts access to a DG.Tweening VectorOptions value, using the same ToLua pattern as
 * the path options wrapper. Register binds a default-value constructor, a string conversion, and
 * getter/setter pairs for the axis constraint and the snapping flag. Getters read the value in
 * stack slot 1 and push one field. Setters check stack slot 2, change an unboxed copy, and store
 * the copy back into slot 1 with SetBack so the change reaches Lua.
 */
using System;
using LuaInterface;

public class DG_Tweening_Plugins_Options_VectorOptionsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DG.Tweening.Plugins.Options.VectorOptions), null, null);
        L.RegFunction("New", _CreateDG_Tweening_Plugins_Options_VectorOptions);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("axisConstraint", get_axisConstraint, set_axisConstraint);
        L.RegVar("snapping", get_snapping, set_snapping);
        L.EndClass();
    }

    /// <summary>
    /// Because default zeroes every field, New yields axisConstraint at enum value 0 and snapping
    /// as false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateDG_Tweening_Plugins_Options_VectorOptions(IntPtr L)
    {
        ToLua.PushValue(L, default(DG.Tweening.Plugins.Options.VectorOptions));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_axisConstraint(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // A nil receiver makes this unboxing cast throw, and the catch turns that into the
            // nil-index message.
            DG.Tweening.Plugins.Options.VectorOptions obj = (DG.Tweening.Plugins.Options.VectorOptions)o;
            DG.Tweening.AxisConstraint ret = obj.axisConstraint;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index axisConstraint on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_snapping(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.VectorOptions obj = (DG.Tweening.Plugins.Options.VectorOptions)o;
            bool ret = obj.snapping;
            // snapping is pushed as a native Lua boolean.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_axisConstraint(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.VectorOptions obj = (DG.Tweening.Plugins.Options.VectorOptions)o;
            // Slot 2 is checked against the AxisConstraint enum before the copy is changed.
            DG.Tweening.AxisConstraint arg0 = (DG.Tweening.AxisConstraint)ToLua.CheckObject(L, 2, typeof(DG.Tweening.AxisConstraint));
            obj.axisConstraint = arg0;
            // The copy in obj is discarded on return, so this write-back is what makes
            // opts.axisConstraint = x take effect on the Lua side.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index axisConstraint on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_snapping(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.VectorOptions obj = (DG.Tweening.Plugins.Options.VectorOptions)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.snapping = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
        }
    }
}
