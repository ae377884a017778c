/// <summary>
/// Exposes ScrollerController to Lua by registering it, with MonoBehaviour as its base, as a Lua
/// class of methods, an equality and string operator, and five fields with getter and setter
/// callbacks. Lua calls each callback with an IntPtr to its state, passing the instance as argument
/// 1 and any further values after it. Each callback checks and converts its Lua arguments, calls
/// the C# member, pushes any result and returns the number of pushed values. Every failure is
/// caught and handed back to Lua through toluaL_exception.
/// </summary>
public class ScrollerControllerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar below registers into the class opened here, so each must
		// come before EndClass closes it.
		L.BeginClass(typeof(ScrollerController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("LoadData", LoadData);
		L.RegFunction("SetTableAndFunc", SetTableAndFunc);
		L.RegFunction("GetNumberOfCells", GetNumberOfCells);
		L.RegFunction("GetCellViewSize", GetCellViewSize);
		L.RegFunction("GetCellView", GetCellView);
		// Binding __eq lets Lua's == on two wrapped instances use the C# equality operator instead
		// of Lua's identity check on the wrappers.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning obj.scroller in Lua
		// runs get_scroller or set_scroller.
		L.RegVar("scroller", get_scroller, set_scroller);
		L.RegVar("cellViewPrefab", get_cellViewPrefab, set_cellViewPrefab);
		L.RegVar("CellNum", get_CellNum, set_CellNum);
		L.RegVar("CellSize", get_CellSize, set_CellSize);
		L.RegVar("CellSizeList", get_CellSizeList, set_CellSizeList);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction delegate type,
	/// which ahead-of-time platforms need to call it from the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadData(System.IntPtr L)
	{
		try
		{
			// The count includes the instance itself, so LoadData is called from Lua with only the
			// object, for example obj:LoadData().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ScrollerController obj = (ScrollerController)LuaInterface.ToLua.CheckObject<ScrollerController>(L, 1);
			obj.LoadData();
			// Returning 0 tells Lua that nothing was pushed, matching the void method.
			return 0;
		}
		catch (System.Exception e)
		{
			// The catch turns any managed exception, including a failed argument check, into an
			// error reported back to the Lua caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTableAndFunc(System.IntPtr L)
	{
		try
		{
			// Three values are expected: the instance, a Lua table and a string, checked in that
			// order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ScrollerController obj = (ScrollerController)LuaInterface.ToLua.CheckObject<ScrollerController>(L, 1);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			var arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetTableAndFunc(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNumberOfCells(System.IntPtr L)
	{
		try
		{
			// The scroller argument must be an EnhancedScroller, or CheckObject raises a Lua
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ScrollerController obj = (ScrollerController)LuaInterface.ToLua.CheckObject<ScrollerController>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 2);
			var o = obj.GetNumberOfCells(arg0);
			// The int result is pushed as a Lua integer and 1 is returned for that single value.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellViewSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ScrollerController obj = (ScrollerController)LuaInterface.ToLua.CheckObject<ScrollerController>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 2);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.7 becomes
			// 2 and -1.5 becomes -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			var o = obj.GetCellViewSize(arg0, arg1);
			// The float size is widened to a Lua number, and 1 is returned for the one pushed
			// value.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellView(System.IntPtr L)
	{
		try
		{
			// Four values are needed: the instance, the scroller and two integers, each converted
			// like the index in GetCellViewSize.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			ScrollerController obj = (ScrollerController)LuaInterface.ToLua.CheckObject<ScrollerController>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellView(arg0, arg1, arg2);
			// Push wraps the returned cell view so Lua can call its members, and 1 is returned for
			// it.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-Unity value fails the cast and lands in the
			// catch; a nil becomes null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Comparing as UnityEngine.Object uses Unity's overloaded ==, which also reports a
			// destroyed object as equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scroller(System.IntPtr L)
	{
		// The object is declared outside the try so the catch can pass it to toluaL_exception
		// along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil self becomes null here, and the field read below then throws, which the catch
			// reports with the nil-value message.
			ScrollerController obj = (ScrollerController)o;
			EnhancedUI.EnhancedScroller.EnhancedScroller ret = obj.scroller;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scroller on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cellViewPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView ret = obj.cellViewPrefab;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewPrefab on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			int ret = obj.CellNum;
			// CellNum is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellNum on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// The float CellSize goes to Lua as a plain number.
			float ret = obj.CellSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellSizeList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// The LuaTable is pushed back onto the stack as a table reference.
			LuaInterface.LuaTable ret = obj.CellSizeList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellSizeList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scroller(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// The instance is taken without a type check, but the new value must be an
			// EnhancedScroller or CheckObject fails.
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 2);
			obj.scroller = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scroller on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cellViewPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// The assigned value must be an EnhancedScrollerCellView, checked before the field
			// changes.
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView arg0 = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScrollerCellView>(L, 2);
			obj.cellViewPrefab = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewPrefab on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CellNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// A fractional Lua number is truncated toward zero, so 4.9 stores 4.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CellNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellNum on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CellSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// The double from Lua is narrowed to float before it is stored.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CellSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CellSizeList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollerController obj = (ScrollerController)o;
			// CheckLuaTable requires a table in argument 2 and wraps it as the LuaTable stored in
			// the field.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.CellSizeList = arg0;
			// Setters push nothing, so 0 results go back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellSizeList on a nil value");
		}
	}
}
