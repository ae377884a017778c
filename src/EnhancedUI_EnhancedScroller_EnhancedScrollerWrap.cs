/*
 * Exposes the EnhancedScroller component to Lua through the ToLua binding layer. Register declares
 * the class in a LuaState and maps each Lua-visible name to a static callback here. When Lua calls
 * one of them, the callback reads its arguments from the Lua stack with the scroller itself at
 * index 1, calls the matching member and pushes any result back. It returns the count of values
 * pushed. Each callback wraps its work in a try block whose catch turns a C# exception into a Lua
 * error, so failures never unwind into the native Lua caller.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members. Lua can reach the callbacks only after Register has run against a
/// LuaState, because none of them is public and the registrations are the only link to them.
/// </summary>
public class EnhancedUI_EnhancedScroller_EnhancedScrollerWrap
{
	/// <summary>
	/// Declares EnhancedScroller with MonoBehaviour as its base type, then attaches methods and
	/// properties. Every RegFunction and RegVar call has to stay between BeginClass and EndClass so
	/// it lands on this class rather than another.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.EnhancedScroller), typeof(UnityEngine.MonoBehaviour));
		// Each RegFunction pairs a Lua-side name with a static callback. The string is what Lua
		// scripts see, so changing it renames the Lua API even if the C# method keeps its name.
		L.RegFunction("GetCellView", GetCellView);
		L.RegFunction("ReloadData", ReloadData);
		L.RegFunction("RefreshActiveCellViews", RefreshActiveCellViews);
		L.RegFunction("ClearRecycled", ClearRecycled);
		L.RegFunction("ToggleLoop", ToggleLoop);
		L.RegFunction("JumpToDataIndex", JumpToDataIndex);
		L.RegFunction("Snap", Snap);
		L.RegFunction("GetScrollPositionForCellViewIndex", GetScrollPositionForCellViewIndex);
		L.RegFunction("GetScrollPositionForDataIndex", GetScrollPositionForDataIndex);
		L.RegFunction("GetCellViewIndexAtPosition", GetCellViewIndexAtPosition);
		// The names __eq and __tostring are Lua metamethods. These two entries make Lua's ==
		// operator and tostring() on a scroller run op_Equality and the shared ToLua.op_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar takes the Lua field name, a getter and a setter. Reading scroller.name in Lua
		// runs the getter, and assigning scroller.name = value runs the setter.
		L.RegVar("scrollDirection", get_scrollDirection, set_scrollDirection);
		L.RegVar("spacing", get_spacing, set_spacing);
		L.RegVar("padding", get_padding, set_padding);
		L.RegVar("snapping", get_snapping, set_snapping);
		L.RegVar("snapVelocityThreshold", get_snapVelocityThreshold, set_snapVelocityThreshold);
		L.RegVar("snapWatchOffset", get_snapWatchOffset, set_snapWatchOffset);
		L.RegVar("snapJumpToOffset", get_snapJumpToOffset, set_snapJumpToOffset);
		L.RegVar("snapCellCenterOffset", get_snapCellCenterOffset, set_snapCellCenterOffset);
		L.RegVar("snapUseCellSpacing", get_snapUseCellSpacing, set_snapUseCellSpacing);
		L.RegVar("snapTweenType", get_snapTweenType, set_snapTweenType);
		L.RegVar("snapTweenTime", get_snapTweenTime, set_snapTweenTime);
		L.RegVar("cellViewVisibilityChanged", get_cellViewVisibilityChanged, set_cellViewVisibilityChanged);
		L.RegVar("scrollerScrolled", get_scrollerScrolled, set_scrollerScrolled);
		L.RegVar("scrollerSnapped", get_scrollerSnapped, set_scrollerSnapped);
		L.RegVar("scrollerScrollingChanged", get_scrollerScrollingChanged, set_scrollerScrollingChanged);
		L.RegVar("scrollerTweeningChanged", get_scrollerTweeningChanged, set_scrollerTweeningChanged);
		L.RegVar("Delegate", get_Delegate, set_Delegate);
		L.RegVar("ScrollPosition", get_ScrollPosition, set_ScrollPosition);
		L.RegVar("Loop", get_Loop, set_Loop);
		L.RegVar("ScrollbarVisibility", get_ScrollbarVisibility, set_ScrollbarVisibility);
		L.RegVar("Velocity", get_Velocity, set_Velocity);
		L.RegVar("LinearVelocity", get_LinearVelocity, set_LinearVelocity);
		// From here on the setter is null, so IsScrolling and the members after it can be read but
		// not assigned from Lua.
		L.RegVar("IsScrolling", get_IsScrolling, null);
		L.RegVar("IsTweening", get_IsTweening, null);
		L.RegVar("StartCellViewIndex", get_StartCellViewIndex, null);
		L.RegVar("EndCellViewIndex", get_EndCellViewIndex, null);
		L.RegVar("StartDataIndex", get_StartDataIndex, null);
		L.RegVar("EndDataIndex", get_EndDataIndex, null);
		L.RegVar("NumberOfCells", get_NumberOfCells, null);
		L.RegVar("ScrollRect", get_ScrollRect, null);
		L.RegVar("ScrollRectSize", get_ScrollRectSize, null);
		// Closes the class opened by BeginClass. Registrations added after this line would not
		// belong to EnhancedScroller.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as a native-callable LuaCSFunction, which
	/// ahead-of-time compiled platforms need for reverse calls from the Lua runtime. It takes self
	/// and one EnhancedScrollerCellView, calls GetCellView, and pushes the returned cell view as
	/// its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellView(IntPtr L)
	{
		try
		{
			// Requires exactly two stack values: the scroller from a colon call plus the cell view
			// argument. Any other count raises a Lua error before the scroller is touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies the value at index 1 is an EnhancedScroller and raises a Lua
			// error otherwise. This is why the method must be called as scroller:GetCellView(view)
			// and not with a dot.
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView arg0 = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScrollerCellView>(L, 2);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellView(arg0);
			ToLua.Push(L, o);
			// Returning 1 tells Lua that one value, the cell view pushed above, is the call's
			// result.
			return 1;
		}
		catch (Exception e)
		{
			// Converts any exception thrown by the checks or by GetCellView into a Lua error. The
			// int it returns is handed straight back as this callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ReloadData on the scroller and gives Lua no return values. The only argument accepted
	/// is the scroller itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReloadData(IntPtr L)
	{
		try
		{
			// A count of exactly 1 means Lua must pass nothing beyond self. An extra argument is
			// an error, not silently ignored.
			ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.ReloadData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls RefreshActiveCellViews on the scroller with no arguments and no results. It uses the
	/// same count-and-type checks as ReloadData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshActiveCellViews(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.RefreshActiveCellViews();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ClearRecycled on the scroller with no arguments and no results. A missing or
	/// wrong-typed self raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearRecycled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.ClearRecycled();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ToggleLoop on the scroller and returns nothing to Lua. The new loop state can be read
	/// afterwards through the Loop field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToggleLoop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.ToggleLoop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Emulates C# overloads by choosing a JumpToDataIndex overload from the number of stack
	/// values. Lua can therefore pass between one and seven trailing arguments, each extra one
	/// filling the next parameter in order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpToDataIndex(IntPtr L)
	{
		try
		{
			// The count includes self. For example, scroller:JumpToDataIndex(10, 0.5) leaves three
			// values on the stack and selects the two-argument overload.
			int count = LuaDLL.lua_gettop(L);

			// Two stack values mean only the data index was given; every later parameter is left
			// to the overload's own defaults.
			if (count == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				// luaL_checknumber yields a double, and the Int32 cast truncates toward zero. So
				// 3.9 becomes index 3, and -0.5 becomes 0.
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				obj.JumpToDataIndex(arg0);
				return 0;
			}
			else if (count == 3)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				// Lua numbers are doubles, so the cast to float can drop precision on very large
				// or very fine offsets.
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.JumpToDataIndex(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.JumpToDataIndex(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The fifth stack value must satisfy luaL_checkboolean; it is checked before the
				// scroller method is called.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				// Enum values reach C# as boxed objects. CheckObject therefore takes the TweenType
				// Type explicitly and raises a Lua error if the value at index 6 is not that enum.
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
				// CheckDelegate converts the Lua value at index 8, normally a Lua function, into
				// an Action that the scroller can invoke later.
				Action arg6 = (Action)ToLua.CheckDelegate<Action>(L, 8);
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else
			{
				// Reached for one stack value (self only), for none at all, or for more than
				// eight. It raises a Lua error naming the method instead of guessing an overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.JumpToDataIndex");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Snap on the scroller with no arguments beyond self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Snap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.Snap();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes self, an integer index and a CellViewPositionEnum, and pushes the float scroll
	/// position that the scroller computes. Exactly three stack values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScrollPositionForCellViewIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			// A fractional Lua number is truncated toward zero here, so 2.7 asks for index 2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The enum must arrive as a boxed CellViewPositionEnum value; a plain Lua number is
			// rejected by the type check.
			EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum arg1 = (EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum)ToLua.CheckObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum));
			float o = obj.GetScrollPositionForCellViewIndex(arg0, arg1);
			// The float result is widened to a Lua number, giving Lua one return value.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same argument shape and checks as GetScrollPositionForCellViewIndex, but forwards
	/// the integer to GetScrollPositionForDataIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScrollPositionForDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum arg1 = (EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum)ToLua.CheckObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum));
			float o = obj.GetScrollPositionForDataIndex(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Maps a scroll position to a cell view index. It takes self and one number, and returns one
	/// integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellViewIndexAtPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			// The double from Lua is narrowed to float before the lookup.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCellViewIndexAtPosition(arg0);
			// Pushed with lua_pushinteger so Lua receives an integer rather than a float-valued
			// number.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's == on scrollers. Both operands are typed as UnityEngine.Object, so the
	/// comparison uses Unity's overloaded == operator rather than plain reference equality.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check of its own. A value that is not a UnityEngine.Object
			// makes this cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for scrollDirection. Lua indexing puts the scroller at index 1, and the enum value is
	/// pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollDirection(IntPtr L)
	{
		// o is declared before the try so the catch can hand it to toluaL_exception, along with a
		// message that names the member being read.
		object o = null;

		try
		{
			// ToObject fetches without checking the type. A nil receiver gives null, and the field
			// read on the next line then throws a NullReferenceException, which is reported with
			// the nil-index message.
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).scrollDirection;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDirection on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spacing(IntPtr L)
	{
		object o = null;

		try
		{
			// A wrong-typed receiver fails at the cast with an InvalidCastException, which is
			// reported through the same catch.
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).spacing;
			// The float field is widened to a Lua number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.RectOffset ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).padding;
			// RectOffset is a reference type and is pushed with PushObject. The enums, Vector2 and
			// delegates in the other getters use ToLua.Push.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index padding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapping(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Booleans are pushed natively, so Lua receives true or false rather than a wrapped
			// object.
			bool ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapping;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapVelocityThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapVelocityThreshold;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapVelocityThreshold on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapWatchOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapWatchOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapWatchOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapJumpToOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapJumpToOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapJumpToOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapCellCenterOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapCellCenterOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapCellCenterOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapUseCellSpacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapUseCellSpacing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapUseCellSpacing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapTweenType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Pushes the current snapTweenType as an enum value. The value read here can be passed
			// unchanged to the setter or to JumpToDataIndex.
			EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapTweenType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_snapTweenTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).snapTweenTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellViewVisibilityChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Pushes whatever delegate is stored at the moment, including one assigned earlier
			// through set_cellViewVisibilityChanged.
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).cellViewVisibilityChanged;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewVisibilityChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerScrolled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Reads back the scrolled callback currently held by the scroller. Nothing is invoked
			// here.
			EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).scrollerScrolled;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrolled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerSnapped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).scrollerSnapped;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerSnapped on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerScrollingChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).scrollerScrollingChanged;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrollingChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollerTweeningChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).scrollerTweeningChanged;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerTweeningChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Delegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The interface-typed value is pushed with PushObject, so Lua sees the object
			// currently acting as the scroller's data source.
			EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).Delegate;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Delegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Reads ScrollPosition at the moment of the call. Lua gets a snapshot number, not a
			// live binding.
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).ScrollPosition;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Loop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Reports the Loop state, including a change made by ToggleLoop.
			bool ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).Loop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollbarVisibility(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollbarVisibilityEnum ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).ScrollbarVisibility;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollbarVisibility on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Velocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Vector2 is a struct, so this reads a copy. A Lua change takes effect only by
			// assigning back through the Velocity setter.
			UnityEngine.Vector2 ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).Velocity;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Velocity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LinearVelocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).LinearVelocity;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LinearVelocity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsScrolling(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Read-only from Lua, because Register gives IsScrolling no setter.
			bool ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).IsScrolling;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsScrolling on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTweening(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).IsTweening;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTweening on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartCellViewIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Indices are pushed as integers. Like the other index getters, this one has no setter
			// registered, so Lua cannot assign it.
			int ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).StartCellViewIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartCellViewIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndCellViewIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).EndCellViewIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EndCellViewIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartDataIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).StartDataIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartDataIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndDataIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).EndDataIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EndDataIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NumberOfCells(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Pushes NumberOfCells as an integer. It is read-only from Lua.
			int ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).NumberOfCells;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCells on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.ScrollRect ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).ScrollRect;
			// Pushes the UnityEngine.UI.ScrollRect reference so Lua can work with the underlying
			// scroll component directly.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRectSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Pushes ScrollRectSize as a Lua number. It is read-only from Lua.
			float ret = ((EnhancedUI.EnhancedScroller.EnhancedScroller)o).ScrollRectSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRectSize on a nil value");
		}
	}

	/// <summary>
	/// Setter pattern: for scroller.scrollDirection = v, the scroller sits at index 1 and v at
	/// index 2. No argument count is checked, and 0 is returned because an assignment yields no
	/// values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollDirection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// This cast is unchecked. A nil receiver gives null and fails at the assignment below,
			// while a wrong-typed receiver throws here. Both are reported through the catch.
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The new value must be a ScrollDirectionEnum, which is checked by Type before
			// anything on the scroller changes.
			EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum)ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum));
			obj.scrollDirection = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDirection on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Because the check runs before the assignment, a non-number leaves spacing unchanged.
			// A valid number is narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.spacing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The value must be a RectOffset; any other type raises a Lua error and padding keeps
			// its old value.
			UnityEngine.RectOffset arg0 = (UnityEngine.RectOffset)ToLua.CheckObject<UnityEngine.RectOffset>(L, 2);
			obj.padding = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index padding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapping(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The value at index 2 goes through luaL_checkboolean before snapping is changed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.snapping = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapVelocityThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapVelocityThreshold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapVelocityThreshold on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapWatchOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapWatchOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapWatchOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapJumpToOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapJumpToOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapJumpToOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapCellCenterOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapCellCenterOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapCellCenterOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapUseCellSpacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.snapUseCellSpacing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapUseCellSpacing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapTweenType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The value at index 2 must be a TweenType, checked by Type just as the getter pushes
			// it.
			EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
			obj.snapTweenType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_snapTweenTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapTweenTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellViewVisibilityChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// CheckDelegate builds a CellViewVisibilityChangedDelegate from the Lua value at index
			// 2, normally a Lua function.
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate arg0 = (EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>(L, 2);
			// Plain assignment replaces the whole delegate. Any handlers previously combined into
			// this field on the C# side are dropped.
			obj.cellViewVisibilityChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewVisibilityChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerScrolled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Like the other event setters, this overwrites scrollerScrolled with a single
			// delegate made from the Lua value rather than adding to it.
			EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>(L, 2);
			obj.scrollerScrolled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrolled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerSnapped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>(L, 2);
			obj.scrollerSnapped = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerSnapped on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerScrollingChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>(L, 2);
			obj.scrollerScrollingChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrollingChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollerTweeningChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>(L, 2);
			obj.scrollerTweeningChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerTweeningChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Delegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The Lua value must be an object implementing IEnhancedScrollerDelegate; anything
			// else raises a Lua error before Delegate is replaced.
			EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate arg0 = (EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate)ToLua.CheckObject<EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate>(L, 2);
			obj.Delegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Delegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScrollPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Assigns through the ScrollPosition property after narrowing the Lua double to float,
			// so any logic in that property's setter runs.
			obj.ScrollPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Loop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Sets Loop directly to the given boolean. ToggleLoop, by contrast, flips it without
			// an argument.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Loop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScrollbarVisibility(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The value must be a ScrollbarVisibilityEnum, checked by Type before the property is
			// set.
			EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollbarVisibilityEnum arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollbarVisibilityEnum)ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollbarVisibilityEnum));
			obj.ScrollbarVisibility = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollbarVisibility on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Velocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Unlike the other setters, this one reads index 2 with ToLua.ToVector2 rather than a
			// Check call. The whole vector is then assigned at once.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.Velocity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Velocity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LinearVelocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The number is narrowed to float and assigned to LinearVelocity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.LinearVelocity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LinearVelocity on a nil value");
		}
	}
}
