/*
 * Lets Lua functions stand in for C# delegates. Register fills dict with one factory per supported
 * delegate type and gives the same 17 types a TypeTraits check and a StackTraits push. It then
 * hands ToLua a creator that builds these delegates on demand. Each *_Event class holds a Lua
 * function, and optionally a self table, in fields from its LuaDelegate base. Its Call method has
 * the delegate's own signature and forwards the arguments to Lua, while CallWithSelf puts self
 * first. Until Register runs, dict is empty.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// The registration part of DelegateFactory: the factory of each delegate type in dict, the type
/// checks and pushes in TypeTraits and StackTraits, and the wrappers that call the Lua function.
/// </summary>
public partial class DelegateFactory
{
    /// <summary>
    /// A factory takes the Lua function, an optional self table and a bool flag, and returns a
    /// delegate of the type it is registered under.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);
    /// <summary>
    /// Keyed by the exact delegate type, so a lookup for any type not added in Register finds no
    /// factory.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// Single instance whose methods serve as the factories, checks and pushes registered below.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Does nothing beyond calling Register.
    /// </summary>
    public static void Init()
    {
        Register();
    }

    public static void Register()
    {
        // Clearing first lets Register run again; without it, Dictionary.Add throws
        // ArgumentException on the first type already present.
        dict.Clear();
        // Each of the 17 types added here has a matching *_Event class in this file and a Check
        // and Push pair below, so a new type needs an entry in each place.
        dict.Add(typeof(System.Action), factory.System_Action);
        dict.Add(typeof(UnityEngine.Events.UnityAction), factory.UnityEngine_Events_UnityAction);
        dict.Add(typeof(System.Predicate<int>), factory.System_Predicate_int);
        dict.Add(typeof(System.Action<int>), factory.System_Action_int);
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), factory.System_Action_UnityEngine_GameObject);
        dict.Add(typeof(System.Comparison<int>), factory.System_Comparison_int);
        dict.Add(typeof(System.Func<int, int>), factory.System_Func_int_int);
        dict.Add(typeof(System.Action<UnityEngine.AssetBundle>), factory.System_Action_UnityEngine_AssetBundle);
        dict.Add(typeof(System.Action<string>), factory.System_Action_string);
        dict.Add(typeof(CustomET.EventTrigger.PointerEventDelegate), factory.CustomET_EventTrigger_PointerEventDelegate);
        dict.Add(typeof(CustomET.EventTrigger.VoidDelegate), factory.CustomET_EventTrigger_VoidDelegate);
        dict.Add(typeof(CustomET.EventTrigger.AxisEventDelegate), factory.CustomET_EventTrigger_AxisEventDelegate);
        dict.Add(typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate), factory.EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate);
        dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate);
        dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate);
        dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate);
        dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate);

        // TypeTraits<T> and StackTraits<T> are generic classes, so each assignment sets the static
        // hook for that one closed delegate type only. The order of these lines does not matter.
        TypeTraits<System.Action>.Check = factory.Check_System_Action;
        StackTraits<System.Action>.Push = factory.Push_System_Action;
        TypeTraits<UnityEngine.Events.UnityAction>.Check = factory.Check_UnityEngine_Events_UnityAction;
        StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        TypeTraits<System.Predicate<int>>.Check = factory.Check_System_Predicate_int;
        StackTraits<System.Predicate<int>>.Push = factory.Push_System_Predicate_int;
        TypeTraits<System.Action<int>>.Check = factory.Check_System_Action_int;
        StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
        TypeTraits<System.Action<UnityEngine.GameObject>>.Check = factory.Check_System_Action_UnityEngine_GameObject;
        StackTraits<System.Action<UnityEngine.GameObject>>.Push = factory.Push_System_Action_UnityEngine_GameObject;
        TypeTraits<System.Comparison<int>>.Check = factory.Check_System_Comparison_int;
        StackTraits<System.Comparison<int>>.Push = factory.Push_System_Comparison_int;
        TypeTraits<System.Func<int, int>>.Check = factory.Check_System_Func_int_int;
        StackTraits<System.Func<int, int>>.Push = factory.Push_System_Func_int_int;
        TypeTraits<System.Action<UnityEngine.AssetBundle>>.Check = factory.Check_System_Action_UnityEngine_AssetBundle;
        StackTraits<System.Action<UnityEngine.AssetBundle>>.Push = factory.Push_System_Action_UnityEngine_AssetBundle;
        TypeTraits<System.Action<string>>.Check = factory.Check_System_Action_string;
        StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
        TypeTraits<CustomET.EventTrigger.PointerEventDelegate>.Check = factory.Check_CustomET_EventTrigger_PointerEventDelegate;
        StackTraits<CustomET.EventTrigger.PointerEventDelegate>.Push = factory.Push_CustomET_EventTrigger_PointerEventDelegate;
        TypeTraits<CustomET.EventTrigger.VoidDelegate>.Check = factory.Check_CustomET_EventTrigger_VoidDelegate;
        StackTraits<CustomET.EventTrigger.VoidDelegate>.Push = factory.Push_CustomET_EventTrigger_VoidDelegate;
        TypeTraits<CustomET.EventTrigger.AxisEventDelegate>.Check = factory.Check_CustomET_EventTrigger_AxisEventDelegate;
        StackTraits<CustomET.EventTrigger.AxisEventDelegate>.Push = factory.Push_CustomET_EventTrigger_AxisEventDelegate;
        TypeTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate;
        StackTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate;
        TypeTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate;
        StackTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate;
        TypeTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate;
        StackTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate;
        TypeTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate;
        StackTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate;
        TypeTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate;
        StackTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate;
        // Lets the Lua binding turn a Lua function into any of these delegate types.
        ToLua.DelegateCreator = (t, func) => CreateDelegate(t, func);
    }
}

/// <summary>
/// The constructor used decides whether self is set. Call suits a plain Lua function, and
/// CallWithSelf suits one written with colon syntax.
/// </summary>
class System_Action_Event : LuaDelegate
{
    public System_Action_Event(LuaFunction func) : base(func) { }
    public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    /// <summary>
    /// Matches System.Action, so nothing the Lua function returns reaches the caller.
    /// </summary>
    public void Call()
    {
        func.Call();
    }

    /// <summary>
    /// Self goes in as the first Lua argument, which a function defined with colon syntax receives
    /// as its implicit self.
    /// </summary>
    public void CallWithSelf()
    {
        func.Call(self);
    }
}

/// <summary>
/// Same shape as the System.Action wrapper, kept separate because UnityAction is a distinct
/// delegate type with its own dict entry.
/// </summary>
class UnityEngine_Events_UnityAction_Event : LuaDelegate
{
    public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
    public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call()
    {
        func.Call();
    }

    public void CallWithSelf()
    {
        func.Call(self);
    }
}

/// <summary>
/// Predicate&lt;int&gt; wrapper: the Lua function decides, per int, whether it matches.
/// </summary>
class System_Predicate_int_Event : LuaDelegate
{
    public System_Predicate_int_Event(LuaFunction func) : base(func) { }
    public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public bool Call(int param0)
    {
        // Invoke's last type argument is the result type: Invoke<int, bool>(5) calls the Lua
        // function with 5 and converts its result to bool.
        return func.Invoke<int, bool>(param0);
    }

    public bool CallWithSelf(int param0)
    {
        // With self, Invoke<LuaTable, int, bool>(self, 5) calls f(self, 5) and reads back a bool.
        return func.Invoke<LuaTable, int, bool>(self, param0);
    }
}

/// <summary>
/// Action&lt;int&gt; wrapper: Lua receives the int, after self when self is set.
/// </summary>
class System_Action_int_Event : LuaDelegate
{
    public System_Action_int_Event(LuaFunction func) : base(func) { }
    public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(int param0)
    {
        func.Call(param0);
    }

    public void CallWithSelf(int param0)
    {
        func.Call(self, param0);
    }
}

class System_Action_UnityEngine_GameObject_Event : LuaDelegate
{
    public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
    public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(UnityEngine.GameObject param0)
    {
        func.Call(param0);
    }

    public void CallWithSelf(UnityEngine.GameObject param0)
    {
        func.Call(self, param0);
    }
}

class System_Comparison_int_Event : LuaDelegate
{
    public System_Comparison_int_Event(LuaFunction func) : base(func) { }
    public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    /// <summary>
    /// Follows Comparison&lt;int&gt;: a negative result orders param0 first, zero treats the two as
    /// equal, and a positive result orders param1 first. The Lua function must return a number with
    /// that meaning.
    /// </summary>
    public int Call(int param0, int param1)
    {
        return func.Invoke<int, int, int>(param0, param1);
    }

    public int CallWithSelf(int param0, int param1)
    {
        return func.Invoke<LuaTable, int, int, int>(self, param0, param1);
    }
}

class System_Func_int_int_Event : LuaDelegate
{
    public System_Func_int_int_Event(LuaFunction func) : base(func) { }
    public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    /// <summary>
    /// Func&lt;int, int&gt;: one int goes in, and the Lua result comes back converted to int.
    /// </summary>
    public int Call(int param0)
    {
        return func.Invoke<int, int>(param0);
    }

    public int CallWithSelf(int param0)
    {
        return func.Invoke<LuaTable, int, int>(self, param0);
    }
}

/// <summary>
/// Action&lt;AssetBundle&gt; wrapper: the bundle is the only Lua argument, or the second one after
/// self.
/// </summary>
class System_Action_UnityEngine_AssetBundle_Event : LuaDelegate
{
    public System_Action_UnityEngine_AssetBundle_Event(LuaFunction func) : base(func) { }
    public System_Action_UnityEngine_AssetBundle_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(UnityEngine.AssetBundle param0)
    {
        func.Call(param0);
    }

    public void CallWithSelf(UnityEngine.AssetBundle param0)
    {
        func.Call(self, param0);
    }
}

/// <summary>
/// Action&lt;string&gt; wrapper with the same layout as the other one-argument actions.
/// </summary>
class System_Action_string_Event : LuaDelegate
{
    public System_Action_string_Event(LuaFunction func) : base(func) { }
    public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(string param0)
    {
        func.Call(param0);
    }

    public void CallWithSelf(string param0)
    {
        func.Call(self, param0);
    }
}

/// <summary>
/// Wraps the delegate type of EventTrigger's pointer fields, so a Lua function assigned to onClick
/// or onDrag receives the PointerEventData.
/// </summary>
class CustomET_EventTrigger_PointerEventDelegate_Event : LuaDelegate
{
    public CustomET_EventTrigger_PointerEventDelegate_Event(LuaFunction func) : base(func) { }
    public CustomET_EventTrigger_PointerEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(UnityEngine.EventSystems.PointerEventData param0)
    {
        func.Call(param0);
    }

    public void CallWithSelf(UnityEngine.EventSystems.PointerEventData param0)
    {
        func.Call(self, param0);
    }
}

/// <summary>
/// Used for EventTrigger's onSelect and onUpdateSelect, which pass no arguments, so Lua receives
/// nothing, or only self.
/// </summary>
class CustomET_EventTrigger_VoidDelegate_Event : LuaDelegate
{
    public CustomET_EventTrigger_VoidDelegate_Event(LuaFunction func) : base(func) { }
    public CustomET_EventTrigger_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call()
    {
        func.Call();
    }

    public void CallWithSelf()
    {
        func.Call(self);
    }
}

/// <summary>
/// Lua receives the GameObject first and the AxisEventData second, after self when present.
/// </summary>
class CustomET_EventTrigger_AxisEventDelegate_Event : LuaDelegate
{
    public CustomET_EventTrigger_AxisEventDelegate_Event(LuaFunction func) : base(func) { }
    public CustomET_EventTrigger_AxisEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(UnityEngine.GameObject param0, UnityEngine.EventSystems.AxisEventData param1)
    {
        func.Call(param0, param1);
    }

    public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.EventSystems.AxisEventData param1)
    {
        func.Call(self, param0, param1);
    }
}

/// <summary>
/// Lua receives the single EnhancedScrollerCellView argument.
/// </summary>
class EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event : LuaDelegate
{
    public EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(LuaFunction func) : base(func) { }
    public EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
    {
        func.Call(param0);
    }

    public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
    {
        func.Call(self, param0);
    }
}

/// <summary>
/// Argument order is kept exactly: scroller, Vector2, then float.
/// </summary>
class EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event : LuaDelegate
{
    public EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(LuaFunction func) : base(func) { }
    public EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2)
    {
        func.Call(param0, param1, param2);
    }

    public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2)
    {
        func.Call(self, param0, param1, param2);
    }
}

/// <summary>
/// Both ints follow the scroller and are passed to Lua in the same order.
/// </summary>
class EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event : LuaDelegate
{
    public EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(LuaFunction func) : base(func) { }
    public EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2)
    {
        func.Call(param0, param1, param2);
    }

    public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2)
    {
        func.Call(self, param0, param1, param2);
    }
}

/// <summary>
/// Same (scroller, bool) shape as the tweening wrapper below, but bound to a different delegate
/// type, so both classes are needed.
/// </summary>
class EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event : LuaDelegate
{
    public EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(LuaFunction func) : base(func) { }
    public EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
    {
        func.Call(param0, param1);
    }

    public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
    {
        func.Call(self, param0, param1);
    }
}

/// <summary>
/// Forwards the scroller and the bool unchanged for ScrollerTweeningChangedDelegate.
/// </summary>
class EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event : LuaDelegate
{
    public EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(LuaFunction func) : base(func) { }
    public EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

    public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
    {
        func.Call(param0, param1);
    }

    public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
    {
        func.Call(self, param0, param1);
    }
}
