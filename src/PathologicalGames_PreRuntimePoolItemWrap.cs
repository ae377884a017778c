/*
 * Exposes the pool item component's fields to Lua through the tolua binding. Register declares the
 * class with MonoBehaviour as its base, then attaches an equality metamethod, a string conversion
 * and getter/setter pairs for four fields. Each callback reads its arguments from the Lua stack,
 * pushes its result and returns how many values it pushed. Any exception is turned into a Lua
 * error instead of leaving the callback.
 */
using System;
using LuaInterface;

public partial class PathologicalGames_PreRuntimePoolItemWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass has to come before the RegFunction and RegVar calls, and EndClass after them;
		// MonoBehaviour is passed as the base type of the Lua class.
		L.BeginClass(typeof(PathologicalGames.PreRuntimePoolItem), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("poolName", get_poolName, set_poolName);
		L.RegVar("prefabName", get_prefabName, set_prefabName);
		L.RegVar("despawnOnStart", get_despawnOnStart, set_despawnOnStart);
		L.RegVar("doNotReparent", get_doNotReparent, set_doNotReparent);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so two Lua handles to the same component compare
			// equal, and a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_poolName(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it on; if slot 1 held nil, obj
		// stays null and the field access below throws.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			string ret = ((PathologicalGames.PreRuntimePoolItem)obj).poolName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message is passed together with obj so the error raised in Lua can name the
			// field that was indexed.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_prefabName(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			string ret = ((PathologicalGames.PreRuntimePoolItem)obj).prefabName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_despawnOnStart(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PreRuntimePoolItem)obj).despawnOnStart;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index despawnOnStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_doNotReparent(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PreRuntimePoolItem)obj).doNotReparent;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index doNotReparent on a nil value");
		}
	}
}
