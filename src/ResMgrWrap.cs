/*
 * Exposes the ResMgr resource loader to Lua. Register binds the loading and unloading methods,
 * with Singleton<ResMgr> as the Lua base, along with equality and tostring. Each method wrapper
 * expects the ResMgr instance as argument 1, as a colon call supplies it, and every argument count
 * checked includes that instance. Arguments are converted in order (instance, name, path, type,
 * callback) before the ResMgr method runs, so a bad argument raises a Lua error before any loading
 * starts. Results reach Lua only through the callbacks passed in, so every method wrapper except
 * __eq returns zero values.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ResMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ResMgr), typeof(Singleton<ResMgr>));
		L.RegFunction("CacheLoad", new LuaCSFunction(ResMgrWrap.CacheLoad));
		L.RegFunction("UnLoadCacheAB", new LuaCSFunction(ResMgrWrap.UnLoadCacheAB));
		L.RegFunction("Load", new LuaCSFunction(ResMgrWrap.Load));
		L.RegFunction("LoadObj", new LuaCSFunction(ResMgrWrap.LoadObj));
		L.RegFunction("LoadSubs", new LuaCSFunction(ResMgrWrap.LoadSubs));
		L.RegFunction("LoadAssetBundleAsync", new LuaCSFunction(ResMgrWrap.LoadAssetBundleAsync));
		L.RegFunction("UnLoadAssetBundle", new LuaCSFunction(ResMgrWrap.UnLoadAssetBundle));
		L.RegFunction("DownloadAndCacheAssetBundleAsync", new LuaCSFunction(ResMgrWrap.DownloadAndCacheAssetBundleAsync));
		L.RegFunction("__eq", new LuaCSFunction(ResMgrWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CacheLoad(IntPtr L)
	{
		int result;
		try
		{
			// The count of five covers the instance, bundle name, path, type and callback; a call
			// such as res:CacheLoad(ab, path, T, fn) supplies exactly these.
			ToLua.CheckArgsCount(L, 5);
			ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
			string abName = ToLua.CheckString(L, 2);
			string path = ToLua.CheckString(L, 3);
			// CheckMonoType turns the Lua-side type argument into a System.Type, which is passed
			// on as the type parameter of the load.
			Type type = ToLua.CheckMonoType(L, 4);
			// The Lua function is wrapped as a LuaFunction and handed to ResMgr, which uses it to
			// deliver the result.
			LuaFunction func = ToLua.CheckLuaFunction(L, 5);
			resMgr.CacheLoad(abName, path, type, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnLoadCacheAB(IntPtr L)
	{
		int result;
		try
		{
			// The two arguments are the instance and the bundle name passed to UnLoadCacheAB.
			ToLua.CheckArgsCount(L, 2);
			ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
			string abName = ToLua.CheckString(L, 2);
			resMgr.UnLoadCacheAB(abName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Load(IntPtr L)
	{
		int result;
		try
		{
			// Load takes no type argument, so four arguments are enough.
			ToLua.CheckArgsCount(L, 4);
			ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
			string abName = ToLua.CheckString(L, 2);
			string path = ToLua.CheckString(L, 3);
			LuaFunction func = ToLua.CheckLuaFunction(L, 4);
			resMgr.Load(abName, path, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
			string abName = ToLua.CheckString(L, 2);
			string path = ToLua.CheckString(L, 3);
			Type type = ToLua.CheckMonoType(L, 4);
			LuaFunction func = ToLua.CheckLuaFunction(L, 5);
			resMgr.LoadObj(abName, path, type, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadSubs(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
			string abName = ToLua.CheckString(L, 2);
			string path = ToLua.CheckString(L, 3);
			Type type = ToLua.CheckMonoType(L, 4);
			LuaFunction func = ToLua.CheckLuaFunction(L, 5);
			// LoadSubs checks the same five arguments as LoadObj; only the ResMgr method it calls
			// differs.
			resMgr.LoadSubs(abName, path, type, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetBundleAsync(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop returns the argument count including the instance, and that count picks
			// the overload: 3 means no error callback, and 4 adds one.
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
				string name = ToLua.CheckString(L, 2);
				// CheckDelegate wraps the Lua function as an Action<AssetBundle>, so ResMgr can
				// invoke it like any C# delegate.
				Action<AssetBundle> del = (Action<AssetBundle>)ToLua.CheckDelegate<Action<AssetBundle>>(L, 3);
				// With three arguments, the error callback is passed as null.
				resMgr.LoadAssetBundleAsync(name, del, null);
				result = 0;
			}
			else if (count == 4)
			{
				ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
				string name = ToLua.CheckString(L, 2);
				Action<AssetBundle> del = (Action<AssetBundle>)ToLua.CheckDelegate<Action<AssetBundle>>(L, 3);
				Action<string> errorCallBack = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 4);
				resMgr.LoadAssetBundleAsync(name, del, errorCallBack);
				result = 0;
			}
			else
			{
				// Any other count, such as 2 or 5, raises a Lua error that names the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: ResMgr.LoadAssetBundleAsync");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnLoadAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
			string name = ToLua.CheckString(L, 2);
			resMgr.UnLoadAssetBundle(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadAndCacheAssetBundleAsync(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
				string name = ToLua.CheckString(L, 2);
				Action<AssetBundle> del = (Action<AssetBundle>)ToLua.CheckDelegate<Action<AssetBundle>>(L, 3);
				// When the fourth argument is omitted, useCache defaults to true. For example,
				// res:DownloadAndCacheAssetBundleAsync("ui", cb) has a stack top of 3 and takes
				// this branch.
				resMgr.DownloadAndCacheAssetBundleAsync(name, del, true);
				result = 0;
			}
			else if (count == 4)
			{
				ResMgr resMgr = (ResMgr)ToLua.CheckObject<ResMgr>(L, 1);
				string name = ToLua.CheckString(L, 2);
				Action<AssetBundle> del = (Action<AssetBundle>)ToLua.CheckDelegate<Action<AssetBundle>>(L, 3);
				// luaL_checkboolean requires argument 4 to be a Lua boolean and raises a Lua error
				// otherwise.
				bool useCache = LuaDLL.luaL_checkboolean(L, 4);
				resMgr.DownloadAndCacheAssetBundleAsync(name, del, useCache);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: ResMgr.DownloadAndCacheAssetBundleAsync");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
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
			// Unity's overloaded == is used here, as in the component wrappers; operands that are
			// not UnityEngine.Object instances fail the cast and end in the catch.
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
}
