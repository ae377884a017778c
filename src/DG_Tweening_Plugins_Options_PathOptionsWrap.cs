/*
 * Exposes a DG.Tweening PathOptions value to Lua scripts through the ToLua binding layer. Register
 * declares the class and binds a constructor, a string conversion and a getter/setter pair for
 * each option field, so Lua reads and writes of those fields call the matching static callbacks
 * below. Each callback finds the PathOptions value in Lua stack slot 1. Each setter reads its new
 * value from slot 2, assigns it to a local unboxed copy, and stores that copy back into slot 1.
 * Exceptions inside a callback are caught and passed to LuaDLL.toluaL_exception, whose return
 * value becomes the callback's result count.
 */
using System;
using LuaInterface;
using UnityEngine;

public class DG_Tweening_Plugins_Options_PathOptionsWrap
{
    /// <summary>
    /// BeginClass opens the type's registration scope, and every RegFunction and RegVar call
    /// between it and EndClass attaches to that type. A new field therefore needs its RegVar line
    /// inside this span, plus both of its callbacks.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DG.Tweening.Plugins.Options.PathOptions), null, null);
        // "New" reads nothing from the stack, so any arguments passed from Lua are ignored.
        L.RegFunction("New", _CreateDG_Tweening_Plugins_Options_PathOptions);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar key is the name Lua indexes. For example, reading opts.mode calls get_mode,
        // and opts.mode = x calls set_mode.
        L.RegVar("mode", get_mode, set_mode);
        L.RegVar("orientType", get_orientType, set_orientType);
        L.RegVar("lockPositionAxis", get_lockPositionAxis, set_lockPositionAxis);
        L.RegVar("lockRotationAxis", get_lockRotationAxis, set_lockRotationAxis);
        L.RegVar("isClosedPath", get_isClosedPath, set_isClosedPath);
        L.RegVar("lookAtPosition", get_lookAtPosition, set_lookAtPosition);
        L.RegVar("lookAtTransform", get_lookAtTransform, set_lookAtTransform);
        L.RegVar("lookAhead", get_lookAhead, set_lookAhead);
        L.RegVar("hasCustomForwardDirection", get_hasCustomForwardDirection, set_hasCustomForwardDirection);
        L.RegVar("forward", get_forward, set_forward);
        L.RegVar("useLocalPosition", get_useLocalPosition, set_useLocalPosition);
        L.RegVar("parent", get_parent, set_parent);
        L.EndClass();
    }

    /// <summary>
    /// Pushes a PathOptions with every field at its default: enums at value 0, booleans false,
    /// numbers 0 and Transform references null. It returns 1 because exactly one value was pushed
    /// for Lua to receive.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateDG_Tweening_Plugins_Options_PathOptions(IntPtr L)
    {
        ToLua.PushValue(L, default(DG.Tweening.Plugins.Options.PathOptions));
        return 1;
    }

    /// <summary>
    /// Every get_ callback follows this pattern. ToObject turns slot 1 into a boxed object, the
    /// cast unboxes it, and the field is pushed as the single result. If slot 1 is nil, unboxing
    /// null into the struct throws NullReferenceException, which lands in the catch.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mode(IntPtr L)
    {
        // o is declared outside the try so the catch can pass the value that was read to the error
        // call. It is null when the receiver was nil or when ToObject itself threw.
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // If slot 1 holds a value of some other type, this unboxing cast throws
            // InvalidCastException, which the same catch reports.
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            DG.Tweening.PathMode ret = obj.mode;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // The message names the field, so a failing access from Lua can be traced to the
            // property that was read.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_orientType(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            DG.Tweening.Plugins.Options.OrientType ret = obj.orientType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index orientType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lockPositionAxis(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            DG.Tweening.AxisConstraint ret = obj.lockPositionAxis;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockPositionAxis on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lockRotationAxis(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            DG.Tweening.AxisConstraint ret = obj.lockRotationAxis;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockRotationAxis on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isClosedPath(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            bool ret = obj.isClosedPath;
            // Booleans go through lua_pushboolean, so Lua receives a native true or false rather
            // than a wrapped object.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isClosedPath on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lookAtPosition(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            UnityEngine.Vector3 ret = obj.lookAtPosition;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAtPosition on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lookAtTransform(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            UnityEngine.Transform ret = obj.lookAtTransform;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAtTransform on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lookAhead(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // The float widens exactly to a Lua number. A stored 0.1f therefore reads back in Lua
            // as about 0.100000001490116, not 0.1.
            float ret = obj.lookAhead;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAhead on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_hasCustomForwardDirection(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            bool ret = obj.hasCustomForwardDirection;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index hasCustomForwardDirection on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_forward(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // This field holds a Quaternion, so Lua receives a rotation value rather than a
            // direction vector.
            UnityEngine.Quaternion ret = obj.forward;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index forward on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_useLocalPosition(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            bool ret = obj.useLocalPosition;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalPosition on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_parent(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            UnityEngine.Transform ret = obj.parent;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
        }
    }

    /// <summary>
    /// Every set_ callback follows this pattern. Because obj is an unboxed copy, assigning the
    /// field changes only the copy. SetBack then writes the copy into slot 1 so Lua sees the
    /// change. The callback returns 0 because it leaves no results. The assignment must come before
    /// SetBack, or the old value is written back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mode(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // CheckObject validates slot 2 against the enum type before the field is touched, and
            // the cast then unboxes it.
            DG.Tweening.PathMode arg0 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 2, typeof(DG.Tweening.PathMode));
            obj.mode = arg0;
            // Without this write-back, the assignment made on the local copy is lost when the
            // method returns.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_orientType(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // Same check-then-unbox step as set_mode, against the OrientType enum.
            DG.Tweening.Plugins.Options.OrientType arg0 = (DG.Tweening.Plugins.Options.OrientType)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Plugins.Options.OrientType));
            obj.orientType = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index orientType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lockPositionAxis(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // Both axis-lock setters validate slot 2 against the AxisConstraint enum.
            DG.Tweening.AxisConstraint arg0 = (DG.Tweening.AxisConstraint)ToLua.CheckObject(L, 2, typeof(DG.Tweening.AxisConstraint));
            obj.lockPositionAxis = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockPositionAxis on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lockRotationAxis(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            DG.Tweening.AxisConstraint arg0 = (DG.Tweening.AxisConstraint)ToLua.CheckObject(L, 2, typeof(DG.Tweening.AxisConstraint));
            obj.lockRotationAxis = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockRotationAxis on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isClosedPath(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // The new value comes from slot 2; slot 1 is still the options value being changed.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.isClosedPath = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isClosedPath on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lookAtPosition(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // ToVector3 converts the Lua value in slot 2 into a UnityEngine Vector3 before it is
            // assigned.
            UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
            obj.lookAtPosition = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAtPosition on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lookAtTransform(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // The generic CheckObject checks that slot 2 holds a Transform, and the cast gives the
            // result that type for the assignment.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            obj.lookAtTransform = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAtTransform on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lookAhead(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // luaL_checknumber yields a double, which is narrowed to float here. For example, 0.1
            // is stored as 0.100000001490116, and a value past float range such as 1e39 becomes
            // positive infinity.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.lookAhead = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAhead on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_hasCustomForwardDirection(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.hasCustomForwardDirection = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index hasCustomForwardDirection on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_forward(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // ToQuaternion reads slot 2 as a Quaternion. Nothing here normalises it, so the field
            // takes the components as given.
            UnityEngine.Quaternion arg0 = ToLua.ToQuaternion(L, 2);
            obj.forward = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index forward on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_useLocalPosition(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // useLocalPosition is set from a boolean in slot 2, in the same way as the other flag
            // setters.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.useLocalPosition = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalPosition on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_parent(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            DG.Tweening.Plugins.Options.PathOptions obj = (DG.Tweening.Plugins.Options.PathOptions)o;
            // Same Transform check as set_lookAtTransform, here for the parent field.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            obj.parent = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
        }
    }
}
