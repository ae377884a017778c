/*
 * Binds the static members of SdkMgr into a Lua state so that Lua scripts can call them. Register
 * declares the class and maps each Lua-visible name to a static callback, and it adds three
 * properties. Each callback follows the same pattern: it checks the argument count on the Lua
 * stack, reads the arguments by stack index, calls the matching SdkMgr member, pushes any result
 * and returns how many values it pushed. Any exception along the way is caught and turned into a
 * Lua error by toluaL_exception, so a failure surfaces in the calling script instead of escaping
 * across the native boundary.
 */
using System;

public class SdkMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Declares SdkMgr with Singleton<SdkMgr> as its base, and the null name keeps the type's
		// own name; every RegFunction and RegVar below attaches to this class until EndClass
		// closes it.
		L.BeginClass(typeof(SdkMgr), typeof(Singleton<SdkMgr>), null);
		L.RegFunction("SDKInit", new LuaInterface.LuaCSFunction(SDKInit));
		L.RegFunction("Login", new LuaInterface.LuaCSFunction(Login));
		L.RegFunction("LoginOut", new LuaInterface.LuaCSFunction(LoginOut));
		L.RegFunction("Exit", new LuaInterface.LuaCSFunction(Exit));
		L.RegFunction("Pay", new LuaInterface.LuaCSFunction(Pay));
		L.RegFunction("UpdatePlayerInfo", new LuaInterface.LuaCSFunction(UpdatePlayerInfo));
		L.RegFunction("GetChannelID", new LuaInterface.LuaCSFunction(GetChannelID));
		L.RegFunction("ShowCenter", new LuaInterface.LuaCSFunction(ShowCenter));
		L.RegFunction("ShieldPush", new LuaInterface.LuaCSFunction(ShieldPush));
		L.RegFunction("PopupDialog", new LuaInterface.LuaCSFunction(PopupDialog));
		L.RegFunction("copyToClipboard", new LuaInterface.LuaCSFunction(copyToClipboard));
		L.RegFunction("onBeginSpeaking", new LuaInterface.LuaCSFunction(onBeginSpeaking));
		L.RegFunction("onStopSpeaking", new LuaInterface.LuaCSFunction(onStopSpeaking));
		L.RegFunction("CreateRole", new LuaInterface.LuaCSFunction(CreateRole));
		L.RegFunction("UpdateLevel", new LuaInterface.LuaCSFunction(UpdateLevel));
		L.RegFunction("SetSystemValue", new LuaInterface.LuaCSFunction(SetSystemValue));
		L.RegFunction("CheckInt", new LuaInterface.LuaCSFunction(CheckInt));
		L.RegFunction("GetInterfaceObj", new LuaInterface.LuaCSFunction(GetInterfaceObj));
		L.RegFunction("convertToMd5", new LuaInterface.LuaCSFunction(convertToMd5));
		// Lua's __eq metamethod sends comparisons of two SdkMgr values through op_Equality, and
		// __tostring uses ToLua's generic conversion.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each property gets a getter and a setter callback, so Lua reads and writes go through
		// SdkMgr's static members rather than a stored table field.
		L.RegVar("IsPackageAll", new LuaInterface.LuaCSFunction(get_IsPackageAll), new LuaInterface.LuaCSFunction(set_IsPackageAll));
		L.RegVar("CUR_PLATFORM", new LuaInterface.LuaCSFunction(get_CUR_PLATFORM), new LuaInterface.LuaCSFunction(set_CUR_PLATFORM));
		// IsInit has no setter, so Lua scripts can read it but cannot assign it through this
		// binding.
		L.RegVar("IsInit", new LuaInterface.LuaCSFunction(get_IsInit), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the callback as callable from native code, which ahead-of-time compiled
	/// platforms require for delegates handed to the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SDKInit(IntPtr L)
	{
		try
		{
			// Rejects a call that passes any argument, raising a Lua error before SdkMgr is
			// touched; the return of 0 tells Lua that no values were pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SdkMgr.SDKInit();
			return 0;
		}
		catch(Exception e)
		{
			// Converts the exception into a Lua error; its return value is what the callback must
			// hand back to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Login(IntPtr L)
	{
		try
		{
			// Login is overloaded by arity: lua_gettop gives the number of arguments on the stack,
			// so Login() gives 0 and Login("x") gives 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// With no argument, Login receives null as its parameter.
				SdkMgr.Login(null);
				return 0;
			}
			else if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				SdkMgr.Login(arg0);
				return 0;
			}
			// Two or more arguments match neither form and raise a Lua error that names the
			// method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SdkMgr.Login");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoginOut(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SdkMgr.LoginOut();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Exit(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SdkMgr.Exit();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Pay(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and the string at stack index 1 is forwarded as it
			// is.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			SdkMgr.Pay(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdatePlayerInfo(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			SdkMgr.UpdatePlayerInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetChannelID(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The returned string is pushed as the single result, which is why the callback
			// returns 1.
			string o = SdkMgr.GetChannelID();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowCenter(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SdkMgr.ShowCenter();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShieldPush(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The flag is read from stack index 1 as a Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SdkMgr.ShieldPush(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PopupDialog(IntPtr L)
	{
		try
		{
			// Both strings are required and keep their order: stack index 1 becomes the first
			// parameter and index 2 the second.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			SdkMgr.PopupDialog(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int copyToClipboard(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			SdkMgr.copyToClipboard(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int onBeginSpeaking(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 3.9 passes
			// 3 and -2.5 passes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			SdkMgr.onBeginSpeaking(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int onStopSpeaking(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SdkMgr.onStopSpeaking();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateRole(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			SdkMgr.CreateRole(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateLevel(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The same truncating cast applies here, so a level of 10.8 sent from Lua arrives as
			// 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			SdkMgr.UpdateLevel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSystemValue(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			SdkMgr.SetSystemValue(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CheckInt(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The bool result goes back to Lua as a single boolean value.
			bool o = SdkMgr.CheckInt(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInterfaceObj(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Object o = SdkMgr.GetInterfaceObj();
			// The Unity object is pushed as the single result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int convertToMd5(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = SdkMgr.convertToMd5(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so Unity's overloaded == decides
			// equality, including treating a destroyed object as equal to null. A non-null operand
			// that is not a UnityEngine.Object fails the cast and becomes a Lua error through the
			// catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPackageAll(IntPtr L)
	{
		try
		{
			// Getters skip the argument check and push the current static value on every read.
			LuaInterface.LuaDLL.lua_pushboolean(L, SdkMgr.IsPackageAll);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CUR_PLATFORM(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, SdkMgr.CUR_PLATFORM);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsInit(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SdkMgr.IsInit);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsPackageAll(IntPtr L)
	{
		try
		{
			// The setter reads the new value from stack index 2, past the target at index 1; a
			// value that is not a boolean raises a Lua error before IsPackageAll is assigned.
			SdkMgr.IsPackageAll = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CUR_PLATFORM(IntPtr L)
	{
		try
		{
			// A value that is not a string raises a Lua error before the assignment, so
			// CUR_PLATFORM stays unchanged.
			SdkMgr.CUR_PLATFORM = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
