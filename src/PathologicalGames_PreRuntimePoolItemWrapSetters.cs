/*
 * Lua property setters for PreRuntimePoolItem. Each takes the object at stack index 1 and the new
 * value at index 2, reads the value with a checking reader, assigns the field, and returns 0
 * because nothing is pushed back. Any exception becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// The setters of the PreRuntimePoolItem binding, registered with its getters in Register.
/// </summary>
public partial class PathologicalGames_PreRuntimePoolItemWrap
{
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_poolName(IntPtr L)
	{
		object obj = null;

		try
		{
			// ToObject gives null for a nil first argument. The cast of null succeeds, so the
			// failure comes at the assignment and is reported with the nil-value message below.
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PreRuntimePoolItem item = (PathologicalGames.PreRuntimePoolItem)obj;
			item.poolName = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_prefabName(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PreRuntimePoolItem item = (PathologicalGames.PreRuntimePoolItem)obj;
			item.prefabName = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_despawnOnStart(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PreRuntimePoolItem item = (PathologicalGames.PreRuntimePoolItem)obj;
			// luaL_checkboolean reads the Lua boolean at index 2. The two bool setters differ from
			// the string ones only in this reader.
			item.despawnOnStart = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index despawnOnStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_doNotReparent(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PreRuntimePoolItem item = (PathologicalGames.PreRuntimePoolItem)obj;
			item.doNotReparent = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index doNotReparent on a nil value");
		}
	}
}
