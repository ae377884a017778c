/*
 * Exposes the UIRefRoot component to Lua with equality, tostring and one read-write Objects
 * property holding an array of Unity objects. The getter pushes the component's array, and the
 * setter replaces it with an array built from the Lua value.
 */
using System;
using LuaInterface;

public class UIRefRootWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRefRoot), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaCSFunction(UIRefRootWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("Objects", new LuaCSFunction(UIRefRootWrap.get_Objects), new LuaCSFunction(UIRefRootWrap.set_Objects));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Objects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Object[] objects = ((UIRefRoot)obj).Objects;
			// The cast to Array selects the array overload of Push.
			ToLua.Push(L, (Array)objects);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Objects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Objects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRefRoot uiRefRoot = (UIRefRoot)obj;
			// CheckObjectArray builds a UnityEngine.Object[] from slot 2 before the assignment, so
			// a value it cannot convert leaves Objects unchanged.
			UnityEngine.Object[] objects = ToLua.CheckObjectArray<UnityEngine.Object>(L, 2);
			uiRefRoot.Objects = objects;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Objects on a nil value");
		}
		return result;
	}
}
