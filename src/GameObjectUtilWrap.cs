/*
 * Exposes static GameObjectUtil helpers to Lua as a static library named "GameObjectUtil", using
 * the tolua LuaInterface bindings. Register must run against a LuaState before Lua scripts can
 * call any of these functions. Each callback reads its arguments from the Lua stack by position,
 * starting at index 1. It then calls the matching GameObjectUtil method, pushes any result and
 * returns how many values it pushed. Every callback catches exceptions from argument checks or the
 * call itself and hands them to toluaL_exception, which turns them into a Lua error.
 */
using System;
using UnityEngine;

public class GameObjectUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs and EndStaticLibs bracket the registrations, so each name registered
		// between them becomes a field of the GameObjectUtil table in Lua.
		L.BeginStaticLibs("GameObjectUtil");
		L.RegFunction("GetChilds", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.GetChilds));
		L.RegFunction("RemoveAllChildren", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.RemoveAllChildren));
		L.RegFunction("AddChildToParent", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.AddChildToParent));
		L.RegFunction("GetFullPath", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.GetFullPath));
		L.RegFunction("SetLayerRecursive", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.SetLayerRecursive));
		L.RegFunction("FindChild", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.FindChild));
		L.RegFunction("FindName", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.FindName));
		L.RegFunction("WorldToScenePoint", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.WorldToScenePoint));
		L.RegFunction("ReSetScrollView", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.ReSetScrollView));
		// DIR_SEP has a getter and a null setter, so Lua can read it but has no setter to assign
		// through; each read calls get_DIR_SEP.
		L.RegVar("DIR_SEP", new LuaInterface.LuaCSFunction(GameObjectUtilWrap.get_DIR_SEP), null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled platforms need for delegates handed to native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChilds(IntPtr L)
	{
		int result;
		try
		{
			// Throws into the catch below unless exactly one argument is on the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameObject gameObject = (GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameObject));
			GameObject[] array = GameObjectUtil.GetChilds(gameObject);
			// The cast to Array selects the array overload, so Lua receives the children as one
			// array value; result 1 reports that single return value.
			LuaInterface.ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAllChildren(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameObject gameObject = (GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameObject));
			GameObjectUtil.RemoveAllChildren(gameObject);
			// Nothing is pushed, so returning 0 gives the Lua caller no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddChildToParent(IntPtr L)
	{
		int result;
		try
		{
			// Overloads are chosen by argument count: two arguments pass a null name, and three
			// take the name from index 3 as a string.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				GameObject parent = (GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameObject));
				GameObject prefab = (GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameObject));
				GameObject o = GameObjectUtil.AddChildToParent(parent, prefab, null);
				// The newly created child object is pushed as the single return value.
				LuaInterface.ToLua.PushSealed(L, o);
				result = 1;
			}
			else if (count == 3)
			{
				GameObject parent = (GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameObject));
				GameObject prefab = (GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameObject));
				string name = LuaInterface.ToLua.CheckString(L, 3);
				GameObject o = GameObjectUtil.AddChildToParent(parent, prefab, name);
				LuaInterface.ToLua.PushSealed(L, o);
				result = 1;
			}
			else
			{
				// Any other count, for example 1 or 4, raises a Lua error with this message
				// instead of calling the helper.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameObjectUtil.AddChildToParent");
			}
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFullPath(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The generic check raises an error through the catch if index 1 is not a Transform.
			Transform transform = (Transform)LuaInterface.ToLua.CheckObject<Transform>(L, 1);
			string path = GameObjectUtil.GetFullPath(transform);
			LuaInterface.LuaDLL.lua_pushstring(L, path);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLayerRecursive(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Transform transform = (Transform)LuaInterface.ToLua.CheckObject<Transform>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 5.9 becomes
			// layer 5 and -1.5 becomes -1.
			int layerID = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameObjectUtil.SetLayerRecursive(transform, layerID);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindChild(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Transform parent = (Transform)LuaInterface.ToLua.CheckObject<Transform>(L, 1);
			string name = LuaInterface.ToLua.CheckString(L, 2);
			Transform child = GameObjectUtil.FindChild(parent, name);
			// The cast to UnityEngine.Object selects the Unity object overload of Push for the
			// found Transform.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)child);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindName(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Transform parent = (Transform)LuaInterface.ToLua.CheckObject<Transform>(L, 1);
			string name = LuaInterface.ToLua.CheckString(L, 2);
			Transform child = GameObjectUtil.FindName(parent, name);
			// Pushed the same way as in FindChild; only the GameObjectUtil search method differs.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)child);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WorldToScenePoint(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Unlike the other callbacks, index 1 is read with ToVector3 rather than a Check call.
			Vector3 pos = LuaInterface.ToLua.ToVector3(L, 1);
			Vector2 point = GameObjectUtil.WorldToScenePoint(pos);
			// The Vector2 result is pushed as a single Lua value.
			LuaInterface.ToLua.Push(L, point);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReSetScrollView(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Transform transform = (Transform)LuaInterface.ToLua.CheckObject<Transform>(L, 1);
			// The size is truncated from a Lua number the same way as the layer in
			// SetLayerRecursive, so 3.7 becomes 3.
			int size = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameObjectUtil.ReSetScrollView(transform, size);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DIR_SEP(IntPtr L)
	{
		int result;
		try
		{
			// The separator is not stored; the constant "/" is pushed afresh on every read.
			LuaInterface.LuaDLL.lua_pushstring(L, "/");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
