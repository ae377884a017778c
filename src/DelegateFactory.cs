/*
 * Turns Lua functions into typed .NET delegates and takes them back out of multicast delegates.
 * CreateDelegate looks up a creator for the requested type in dict. It then either reuses a
 * LuaDelegate that the function's LuaState already holds, or builds a new one and registers it
 * with that state. Each typed factory wraps the function, an optional self table and a flag in a
 * matching event object, and records that object's bound method so a later lookup can rebuild a
 * delegate around the same object. RemoveDelegate strips one Lua-backed entry from an invocation
 * list and hands its Lua references to DelayDispose, and the Check and Push pairs test or push one
 * delegate type on a Lua stack.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a delegate of type t that calls func without a self table. Precondition: t must be a
    /// key in dict, otherwise a LuaException naming the type is thrown before func is looked at.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func = null)
    {
        DelegateCreate fun = null;

        if (!dict.TryGetValue(t, out fun))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            // Lookup and registration both go through the state that owns func, so the cache
            // consulted here belongs to that LuaState.
            LuaState l = func.GetLuaState();
            // A LuaDelegate already registered for this function is reused, so the same Lua
            // function passed in twice ends up behind one shared target object.
            LuaDelegate target = l.GetLuaDelegate(func);

            if (target != null)
            {
                // Rebuilds a delegate of type t over the cached target, binding the method the
                // factory stored in target.method; that stored method is what tells this call
                // which member to bind.
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // No cached target, so the creator runs with a null self and flag false, which in the
            // factories below selects the Call path.
            Delegate d = fun(func, null, false);
            // The created delegate is bound to an event object; casting its Target recovers that
            // object so it can be registered with the state for the next lookup.
            target = d.Target as LuaDelegate;
            l.AddLuaDelegate(target, func);
            return d;
        }


        // With no function the creator still runs, so the caller gets a delegate of type t rather
        // than null; the factories below return a do-nothing delegate here.
        return fun(null, null, false);
    }

    /// <summary>
    /// Same flow as the overload above, but the lookup, the created event and the registration all
    /// include self, and flag true selects CallWithSelf. The precondition on dict and the
    /// LuaException are the same.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateCreate fun = null;

        if (!dict.TryGetValue(t, out fun))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState l = func.GetLuaState();
            // The cached target is searched with both func and self, so a hit depends on the pair
            // rather than on the function alone.
            LuaDelegate target = l.GetLuaDelegate(func, self);

            if (target != null)
            {
                return Delegate.CreateDelegate(t, target, target.method);
            }

            Delegate d = fun(func, self, true);
            target = d.Target as LuaDelegate;
            l.AddLuaDelegate(target, func, self);
            return d;
        }

        // Passes a null self with flag true; the factories below test func first and return their
        // no-op delegate, so the flag plays no part on this path.
        return fun(null, null, true);
    }

    /// <summary>
    /// Removes from obj the first invocation-list entry whose LuaDelegate wraps func, then passes
    /// that function to the state's DelayDispose. Only one entry is removed even if func was added
    /// several times, and if nothing matches obj is returned unchanged.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        LuaState state = func.GetLuaState();
        // The list is taken once before the loop; the loop breaks after the first removal, so this
        // snapshot is never read again once obj has changed.
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            // Entries whose target is not a LuaDelegate, such as plain C# handlers, are skipped.
            if (ld != null && ld.func == func)
            {
                // Delegate.Remove returns a new delegate, or null when the removed entry was the
                // last one, so callers must keep the returned value.
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld.func);
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj. When dg is not backed by a LuaDelegate this is an ordinary
    /// Delegate.Remove, with no Lua cleanup.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        LuaDelegate target = dg.Target as LuaDelegate;

        if (target == null)
        {
            obj = Delegate.Remove(obj, dg);
            return obj;
        }

        // For a Lua-backed dg, the state is reached through the wrapped function, so the target's
        // func must be non-null here.
        LuaState state = target.func.GetLuaState();
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            // Matches on the target object rather than the delegate instance. An entry rebuilt by
            // CreateDelegate around a cached target therefore matches even when it is a different
            // delegate object from dg.
            if (ld != null && ld == target)
            {
                obj = Delegate.Remove(obj, ds[i]);
                // Both the function and the self table held by the matched target are handed to
                // DelayDispose, unlike the func-based overload, which passes only the function.
                state.DelayDispose(ld.func);
                state.DelayDispose(ld.self);
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Factory for System.Action, with the (func, self, flag) parameters that CreateDelegate passes
    /// to creators. A null func gives a delegate that does nothing; flag false binds the event's
    /// Call, and flag true binds CallWithSelf with self.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return () =>
            {
                return;
            };
        }

        if (!flag)
        {
            System_Action_Event event_s = new System_Action_Event(func);
            System.Action event_t = event_s.Call;
            // Stores the bound method on the event object so CreateDelegate can later rebuild a
            // delegate over it. It has to be set before returning, because the caller registers
            // the target right after.
            event_s.method = event_t.Method;
            return event_t;
        }

        System_Action_Event event_d = new System_Action_Event(func, self);
        // Flag true keeps self in the event object and binds CallWithSelf; its method is recorded
        // for reuse in the same way.
        System.Action event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    /// <summary>
    /// Asks TypeChecker whether the Lua value at stack index pos can be taken as a System.Action.
    /// </summary>
    private bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Pushes the delegate onto the Lua stack L through ToLua.Push.
    /// </summary>
    private void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityEngine.Events.UnityAction: a no-op when func is null, Call for flag
    /// false, CallWithSelf for flag true.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return () =>
            {
                return;
            };
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event event_s = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction event_t = event_s.Call;
            // The recorded method lets a later CreateDelegate for UnityAction reuse this event
            // object instead of creating another.
            event_s.method = event_t.Method;
            return event_t;
        }

        UnityEngine_Events_UnityAction_Event event_d = new UnityEngine_Events_UnityAction_Event(func, self);
        UnityEngine.Events.UnityAction event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Predicate&lt;int&gt; factory. With a null func the returned predicate gives false for every
    /// int, so for example List&lt;int&gt;.Find with it finds no match and returns 0.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0) =>
            {
                return false;
            };
        }

        if (!flag)
        {
            System_Predicate_int_Event event_s = new System_Predicate_int_Event(func);
            System.Predicate<int> event_t = event_s.Call;
            // Records Call as the method to rebind when the same function is requested again as a
            // Predicate<int>.
            event_s.method = event_t.Method;
            return event_t;
        }

        System_Predicate_int_Event event_d = new System_Predicate_int_Event(func, self);
        System.Predicate<int> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    /// <summary>
    /// Tests whether the value at pos on the Lua stack is acceptable as a Predicate&lt;int&gt;.
    /// </summary>
    private bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    private void Push_System_Predicate_int(IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;int&gt; factory; the null-function delegate ignores its argument.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0) =>
            {
                return;
            };
        }

        if (!flag)
        {
            System_Action_int_Event event_s = new System_Action_int_Event(func);
            System.Action<int> event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        System_Action_int_Event event_d = new System_Action_int_Event(func, self);
        System.Action<int> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    private void Push_System_Action_int(IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;GameObject&gt; factory; the placeholder for a null func accepts any GameObject,
    /// including null, and does nothing.
    /// </summary>
    public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (UnityEngine.GameObject param0) =>
            {
                return;
            };
        }

        if (!flag)
        {
            System_Action_UnityEngine_GameObject_Event event_s = new System_Action_UnityEngine_GameObject_Event(func);
            System.Action<UnityEngine.GameObject> event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        System_Action_UnityEngine_GameObject_Event event_d = new System_Action_UnityEngine_GameObject_Event(func, self);
        System.Action<UnityEngine.GameObject> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
    }

    private void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Comparison&lt;int&gt; factory. With a null func the comparison returns 0 for every pair, so
    /// comparing 3 with 7 reports them equal and a sort using it has no order to follow.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0, int param1) =>
            {
                return 0;
            };
        }

        if (!flag)
        {
            System_Comparison_int_Event event_s = new System_Comparison_int_Event(func);
            System.Comparison<int> event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        // Flag true: the event holds self and binds CallWithSelf, whose method is recorded for
        // later rebuilding.
        System_Comparison_int_Event event_d = new System_Comparison_int_Event(func, self);
        System.Comparison<int> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    private void Push_System_Comparison_int(IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func&lt;int, int&gt; factory. With a null func every input maps to 0, so 5 gives 0.
    /// </summary>
    public System.Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0) =>
            {
                return 0;
            };
        }

        if (!flag)
        {
            System_Func_int_int_Event event_s = new System_Func_int_int_Event(func);
            System.Func<int, int> event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        // Self-bound path; self is kept in the event object alongside func.
        System_Func_int_int_Event event_d = new System_Func_int_int_Event(func, self);
        System.Func<int, int> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int, int>), L, pos);
    }

    private void Push_System_Func_int_int(IntPtr L, System.Func<int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;AssetBundle&gt; factory; a null func gives a delegate that ignores the bundle it
    /// receives.
    /// </summary>
    public System.Action<UnityEngine.AssetBundle> System_Action_UnityEngine_AssetBundle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (UnityEngine.AssetBundle param0) =>
            {
                return;
            };
        }

        if (!flag)
        {
            System_Action_UnityEngine_AssetBundle_Event event_s = new System_Action_UnityEngine_AssetBundle_Event(func);
            System.Action<UnityEngine.AssetBundle> event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        System_Action_UnityEngine_AssetBundle_Event event_d = new System_Action_UnityEngine_AssetBundle_Event(func, self);
        System.Action<UnityEngine.AssetBundle> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_System_Action_UnityEngine_AssetBundle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AssetBundle>), L, pos);
    }

    private void Push_System_Action_UnityEngine_AssetBundle(IntPtr L, System.Action<UnityEngine.AssetBundle> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;string&gt; factory; the null-function delegate ignores its string argument.
    /// </summary>
    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (string param0) =>
            {
                return;
            };
        }

        if (!flag)
        {
            System_Action_string_Event event_s = new System_Action_string_Event(func);
            System.Action<string> event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        System_Action_string_Event event_d = new System_Action_string_Event(func, self);
        System.Action<string> event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
    }

    private void Push_System_Action_string(IntPtr L, System.Action<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for CustomET.EventTrigger.PointerEventDelegate. The no-op lambda takes one
    /// PointerEventData and is converted to that delegate type on return.
    /// </summary>
    public CustomET.EventTrigger.PointerEventDelegate CustomET_EventTrigger_PointerEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (UnityEngine.EventSystems.PointerEventData param0) =>
            {
                return;
            };
        }

        if (!flag)
        {
            CustomET_EventTrigger_PointerEventDelegate_Event event_s = new CustomET_EventTrigger_PointerEventDelegate_Event(func);
            CustomET.EventTrigger.PointerEventDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        CustomET_EventTrigger_PointerEventDelegate_Event event_d = new CustomET_EventTrigger_PointerEventDelegate_Event(func, self);
        CustomET.EventTrigger.PointerEventDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    /// <summary>
    /// Tests whether the value at pos on the Lua stack can be taken as a PointerEventDelegate.
    /// </summary>
    private bool Check_CustomET_EventTrigger_PointerEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CustomET.EventTrigger.PointerEventDelegate), L, pos);
    }

    private void Push_CustomET_EventTrigger_PointerEventDelegate(IntPtr L, CustomET.EventTrigger.PointerEventDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for CustomET.EventTrigger.VoidDelegate; the no-op for a null func takes no
    /// parameters.
    /// </summary>
    public CustomET.EventTrigger.VoidDelegate CustomET_EventTrigger_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return () =>
            {
                return;
            };
        }

        if (!flag)
        {
            CustomET_EventTrigger_VoidDelegate_Event event_s = new CustomET_EventTrigger_VoidDelegate_Event(func);
            CustomET.EventTrigger.VoidDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        CustomET_EventTrigger_VoidDelegate_Event event_d = new CustomET_EventTrigger_VoidDelegate_Event(func, self);
        CustomET.EventTrigger.VoidDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_CustomET_EventTrigger_VoidDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CustomET.EventTrigger.VoidDelegate), L, pos);
    }

    private void Push_CustomET_EventTrigger_VoidDelegate(IntPtr L, CustomET.EventTrigger.VoidDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for CustomET.EventTrigger.AxisEventDelegate. The no-op lambda takes a GameObject and
    /// an AxisEventData, the parameter list the delegate type requires.
    /// </summary>
    public CustomET.EventTrigger.AxisEventDelegate CustomET_EventTrigger_AxisEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (UnityEngine.GameObject param0, UnityEngine.EventSystems.AxisEventData param1) =>
            {
                return;
            };
        }

        if (!flag)
        {
            CustomET_EventTrigger_AxisEventDelegate_Event event_s = new CustomET_EventTrigger_AxisEventDelegate_Event(func);
            CustomET.EventTrigger.AxisEventDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        CustomET_EventTrigger_AxisEventDelegate_Event event_d = new CustomET_EventTrigger_AxisEventDelegate_Event(func, self);
        CustomET.EventTrigger.AxisEventDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_CustomET_EventTrigger_AxisEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CustomET.EventTrigger.AxisEventDelegate), L, pos);
    }

    private void Push_CustomET_EventTrigger_AxisEventDelegate(IntPtr L, CustomET.EventTrigger.AxisEventDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate. The no-op lambda
    /// takes one cell view and does nothing with it.
    /// </summary>
    public EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0) =>
            {
                return;
            };
        }

        if (!flag)
        {
            EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event event_s = new EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event event_d = new EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(func, self);
        EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate), L, pos);
    }

    private void Push_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for ScrollerScrolledDelegate. The no-op lambda takes a scroller, a Vector2 and a
    /// float, matching the delegate's three parameters.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2) =>
            {
                return;
            };
        }

        if (!flag)
        {
            EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event event_s = new EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(func);
            EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event event_d = new EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(func, self);
        EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate), L, pos);
    }

    private void Push_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for ScrollerSnappedDelegate. The no-op lambda takes a scroller and two ints.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2) =>
            {
                return;
            };
        }

        if (!flag)
        {
            EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event event_s = new EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event event_d = new EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(func, self);
        EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate), L, pos);
    }

    private void Push_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for ScrollerScrollingChangedDelegate. The no-op lambda takes a scroller and a bool.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1) =>
            {
                return;
            };
        }

        if (!flag)
        {
            EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event event_s = new EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event event_d = new EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(func, self);
        EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    private bool Check_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate), L, pos);
    }

    private void Push_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for ScrollerTweeningChangedDelegate, built the same way as the scrolling-changed
    /// factory above.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1) =>
            {
                return;
            };
        }

        if (!flag)
        {
            EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event event_s = new EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate event_t = event_s.Call;
            event_s.method = event_t.Method;
            return event_t;
        }

        // Flag true: self is stored with func and CallWithSelf becomes the recorded method for
        // later rebuilding.
        EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event event_d = new EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(func, self);
        EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate event_r = event_d.CallWithSelf;
        event_d.method = event_r.Method;
        return event_r;
    }

    /// <summary>
    /// Tests whether the Lua value at pos can be taken as a ScrollerTweeningChangedDelegate.
    /// </summary>
    private bool Check_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate), L, pos);
    }

    /// <summary>
    /// Pushes the tweening-changed delegate onto the Lua stack L through ToLua.Push.
    /// </summary>
    private void Push_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate o)
    {
        ToLua.Push(L, o);
    }
}
