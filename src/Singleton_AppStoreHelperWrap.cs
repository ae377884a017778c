/*
 * Exposes Singleton<AppStoreHelper> to Lua under the flat name Singleton_AppStoreHelper, with
 * MonoBehaviour as its base, so scripts can read the shared instance, call OnDestroy on it, and
 * compare or print it. Each callback checks the stack, calls the C# member, pushes any result and
 * converts exceptions into Lua errors.
 */
using System;

public class Singleton_AppStoreHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Singleton<AppStoreHelper>), typeof(UnityEngine.MonoBehaviour), "Singleton_AppStoreHelper");
		L.RegFunction("OnDestroy", new LuaInterface.LuaCSFunction(OnDestroy));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// OnDestroy is an instance method, so the object itself is the one required argument
			// at index 1, and CheckObject raises a Lua error if that value is not a
			// Singleton<AppStoreHelper>.
			Singleton<AppStoreHelper> obj = (Singleton<AppStoreHelper>)LuaInterface.ToLua.CheckObject<Singleton<AppStoreHelper>>(L, 1);
			obj.OnDestroy();
			return 0;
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
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Reads Instance on every access and pushes whatever it returns.
			LuaInterface.ToLua.Push(L, Singleton<AppStoreHelper>.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
