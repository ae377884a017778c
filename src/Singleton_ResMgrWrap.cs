/*
 * Binds Singleton<ResMgr> into Lua as class Singleton_ResMgr, derived from the MonoBehaviour
 * binding. Register lists one method, the == and tostring metamethods, and an Instance property.
 * Each callback reads its arguments from the Lua stack, returns how many results it pushed, and
 * turns any exception into a Lua error through toluaL_exception.
 */
using System;

/// <summary>
/// Exposes the generic Singleton&lt;ResMgr&gt; to Lua under a plain name.
/// </summary>
public class Singleton_ResMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Singleton<ResMgr>), typeof(UnityEngine.MonoBehaviour), "Singleton_ResMgr");
		L.RegFunction("OnDestroy", new LuaInterface.LuaCSFunction(OnDestroy));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The null setter makes Instance read-only from Lua.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Singleton<ResMgr> obj = (Singleton<ResMgr>)LuaInterface.ToLua.CheckObject<Singleton<ResMgr>>(L, 1);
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
			// UnityEngine.Object's == counts a destroyed object as equal to null, so Lua sees such
			// an object as equal to nil.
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
			// Reading Instance can create the singleton object, as Singleton.Instance does when
			// none is in the scene.
			LuaInterface.ToLua.Push(L, Singleton<ResMgr>.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
