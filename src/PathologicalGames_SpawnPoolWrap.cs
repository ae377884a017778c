/*
 * Exposes a SpawnPool component to Lua scripts through the ToLua binding layer. Register declares
 * the class to a LuaState, binds each Lua-visible method name to a static callback, and pairs
 * property names with getter and setter callbacks. Every callback follows one pattern: read the
 * receiver and its arguments off the Lua stack by position, call the matching SpawnPool member,
 * push any result, and return how many values it left for Lua. Overloaded members are picked at
 * call time from the argument count and, where counts collide, from runtime type checks tried in a
 * fixed order. Exceptions thrown inside a callback are caught and passed to toluaL_exception, so
 * C# failures reach Lua as errors rather than crossing the native boundary.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static callbacks and keeps no state between calls, so each invocation reads its
/// receiver again from Lua stack slot 1.
/// </summary>
public class PathologicalGames_SpawnPoolWrap
{
	/// <summary>
	/// Must run for a LuaState before Lua code uses the type. All registrations sit between
	/// BeginClass and EndClass so the names attach to SpawnPool, which is declared here with
	/// MonoBehaviour as its base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::PathologicalGames.SpawnPool), typeof(global::UnityEngine.MonoBehaviour));
		// Each RegFunction maps a Lua-visible name to a callback; the two names need not match, as
		// the indexer and equality entries below show.
		L.RegFunction("CreatePrefabPool", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.CreatePrefabPool));
		L.RegFunction("Add", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Add));
		L.RegFunction("Remove", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Remove));
		L.RegFunction("Spawn", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Spawn));
		L.RegFunction("Despawn", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Despawn));
		L.RegFunction("DespawnAll", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.DespawnAll));
		L.RegFunction("IsSpawned", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.IsSpawned));
		L.RegFunction("GetPrefabPool", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.GetPrefabPool));
		L.RegFunction("GetPrefab", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.GetPrefab));
		L.RegFunction("ToString", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.ToString));
		// The indexer is registered under two pairs of names, dotted and plain, and both pairs
		// point at the same get_Item and set_Item handlers, so the behaviour is identical
		// whichever name is looked up.
		L.RegFunction(".geti", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_Item));
		L.RegFunction("get_Item", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_Item));
		L.RegFunction(".seti", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_Item));
		L.RegFunction("set_Item", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_Item));
		L.RegFunction("Contains", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Contains));
		L.RegFunction("CopyTo", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.CopyTo));
		L.RegFunction("GetEnumerator", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.GetEnumerator));
		L.RegFunction("IndexOf", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.IndexOf));
		L.RegFunction("Insert", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Insert));
		L.RegFunction("RemoveAt", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.RemoveAt));
		L.RegFunction("Clear", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.Clear));
		// this is registered with a getter only: reading it returns the indexer proxy built by
		// _this, and the null setter leaves assignment to it unwired.
		L.RegVar("this", new LuaCSFunction(PathologicalGames_SpawnPoolWrap._this), null);
		// Equality goes to op_Equality, which compares through UnityEngine.Object; __tostring uses
		// the shared ToLua.op_ToString rather than the ToString callback registered above.
		L.RegFunction("__eq", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Members registered with both a getter and a setter are writable from Lua; each setter
		// checks the Lua type of the incoming value before assigning it.
		L.RegVar("poolName", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_poolName), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_poolName));
		L.RegVar("matchPoolScale", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_matchPoolScale), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_matchPoolScale));
		L.RegVar("matchPoolLayer", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_matchPoolLayer), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_matchPoolLayer));
		L.RegVar("dontReparent", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_dontReparent), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_dontReparent));
		L.RegVar("_dontDestroyOnLoad", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get__dontDestroyOnLoad), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set__dontDestroyOnLoad));
		L.RegVar("logMessages", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_logMessages), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_logMessages));
		L.RegVar("_perPrefabPoolOptions", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get__perPrefabPoolOptions), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set__perPrefabPoolOptions));
		L.RegVar("prefabsFoldOutStates", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_prefabsFoldOutStates), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_prefabsFoldOutStates));
		L.RegVar("maxParticleDespawnTime", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_maxParticleDespawnTime), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_maxParticleDespawnTime));
		L.RegVar("prefabs", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_prefabs), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_prefabs));
		L.RegVar("_editorListItemStates", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get__editorListItemStates), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set__editorListItemStates));
		L.RegVar("dontDestroyOnLoad", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_dontDestroyOnLoad), new LuaCSFunction(PathologicalGames_SpawnPoolWrap.set_dontDestroyOnLoad));
		// These four pass a null setter, so Lua can read group, prefabPools, Count and IsReadOnly
		// but has no setter registered for any of them.
		L.RegVar("group", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_group), null);
		L.RegVar("prefabPools", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_prefabPools), null);
		L.RegVar("Count", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_Count), null);
		L.RegVar("IsReadOnly", new LuaCSFunction(PathologicalGames_SpawnPoolWrap.get_IsReadOnly), null);
		L.EndClass();
	}

	/// <summary>
	/// Getter half of the indexer proxy that _this binds: expects exactly the pool and an index,
	/// reads the Transform at that position through the C# indexer and returns it as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_this(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the receiver, so slot 1 is the pool and slot 2 the index; any
			// other number of values raises an error before the indexer runs.
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			// luaL_checknumber rejects non-numbers. The cast truncates toward zero, so 2.9 reads
			// element 2 and -0.5 reads element 0, and the index goes to the C# indexer with no
			// 1-based Lua offset applied.
			int i = (int)LuaDLL.luaL_checknumber(L, 2);
			global::UnityEngine.Transform o = spawnPool[i];
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// Any exception from the steps above, such as one thrown by the indexer, becomes a Lua
			// error; the value returned is whatever toluaL_exception reports.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Setter half of the proxy: needs the pool, an index and a Transform, writes the element
	/// through the indexer and returns zero values because an assignment yields nothing for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_this(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			int i = (int)LuaDLL.luaL_checknumber(L, 2);
			// The generic CheckObject rejects a value that is not a Transform, so a wrongly typed
			// value raises an error before the indexer is reached.
			global::UnityEngine.Transform value = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 3);
			spawnPool[i] = value;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Backs the this variable: copies the receiver to the top of the stack, then tolua_bindthis
	/// pairs it with _get_this and _set_this and leaves one proxy value that Lua can index to reach
	/// the pool's indexer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _this(IntPtr L)
	{
		int result;
		try
		{
			// lua_pushvalue duplicates slot 1 instead of moving it, so the proxy is built around
			// the same pool the script read this from.
			LuaDLL.lua_pushvalue(L, 1);
			LuaDLL.tolua_bindthis(L, new LuaCSFunction(PathologicalGames_SpawnPoolWrap._get_this), new LuaCSFunction(PathologicalGames_SpawnPoolWrap._set_this));
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Wraps a single overload: exactly the pool plus a PrefabPool, with no value returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreatePrefabPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			// The PrefabPool goes through the generic CheckObject, so a value of another type
			// raises an error before SpawnPool.CreatePrefabPool is called.
			global::PathologicalGames.PrefabPool pref = (global::PathologicalGames.PrefabPool)ToLua.CheckObject<global::PathologicalGames.PrefabPool>(L, 2);
			spawnPool.CreatePrefabPool(pref);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Dispatches on argument count alone, with no type probing: two values select the
	/// instance-only overload, five select the overload that also takes a prefab name, a group flag
	/// and a reparent flag, and any other count ends in a Lua error naming the method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every value passed including the receiver, so pool:Add(t) arrives
			// as 2 and pool:Add(t, "name", true, false) as 5.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform instance = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
				spawnPool.Add(instance);
				result = 0;
			}
			else if (count == 5)
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform instance = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
				// In the five-argument form the checks run left to right, so a bad prefab name
				// raises its error before either boolean is inspected.
				string prefabName = ToLua.CheckString(L, 3);
				// luaL_checkboolean is used here rather than lua_toboolean, so the flags are
				// checked as booleans instead of being read by Lua truthiness as the
				// string-and-bool Spawn branch does.
				bool group = LuaDLL.luaL_checkboolean(L, 4);
				bool dontReparent = LuaDLL.luaL_checkboolean(L, 5);
				spawnPool.Add(instance, prefabName, group, dontReparent);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PathologicalGames.SpawnPool.Add");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Exact-count wrapper: the pool and one Transform instance, passed to SpawnPool.Remove;
	/// nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Remove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			global::UnityEngine.Transform instance = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
			spawnPool.Remove(instance);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Picks one of SpawnPool's Spawn overloads by testing the argument count first and then the
	/// Lua types from slot 2 onward, taking the first branch that matches. For example
	/// pool:Spawn("name", true) has count 3 and passes CheckTypes&lt;string, bool&gt;, so it
	/// reaches the instantiateIfNeeded overload. Reordering branches can change which overload wins
	/// when a value satisfies more than one check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Spawn(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// For one argument, Transform is tried before GameObject, string and AudioSource. Once
			// a branch matches, slot 2 is read with ToObject and no second check, because
			// CheckTypes has already vetted its type.
			if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform prefab = (global::UnityEngine.Transform)ToLua.ToObject(L, 2);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.GameObject>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.GameObject prefab = (global::UnityEngine.GameObject)ToLua.ToObject(L, 2);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				string prefabName = ToLua.ToString(L, 2);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefabName);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.AudioSource>(L, 2))
			{
				// AudioSource results are pushed with PushSealed typed as AudioSource, while
				// Transform results use the general Push; Lua receives the returned component
				// itself.
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.AudioSource prefab = (global::UnityEngine.AudioSource)ToLua.ToObject(L, 2);
				global::UnityEngine.AudioSource audioSource = spawnPool.Spawn(prefab);
				ToLua.PushSealed<global::UnityEngine.AudioSource>(L, audioSource);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, bool>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				string prefabName = ToLua.ToString(L, 2);
				bool instantiateIfNeeded = LuaDLL.lua_toboolean(L, 3);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefabName, instantiateIfNeeded);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<global::UnityEngine.Transform, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform prefab = (global::UnityEngine.Transform)ToLua.ToObject(L, 2);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 3);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab, parent);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<global::UnityEngine.GameObject, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.GameObject prefab = (global::UnityEngine.GameObject)ToLua.ToObject(L, 2);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 3);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab, parent);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				string prefabName = ToLua.ToString(L, 2);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 3);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefabName, parent);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<global::UnityEngine.AudioSource, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.AudioSource prefab = (global::UnityEngine.AudioSource)ToLua.ToObject(L, 2);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 3);
				global::UnityEngine.AudioSource audioSource = spawnPool.Spawn(prefab, parent);
				ToLua.PushSealed<global::UnityEngine.AudioSource>(L, audioSource);
				result = 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<global::UnityEngine.Transform, global::UnityEngine.Vector3, global::UnityEngine.Quaternion>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform prefab = (global::UnityEngine.Transform)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab, pos, rot);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<global::UnityEngine.GameObject, global::UnityEngine.Vector3, global::UnityEngine.Quaternion>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.GameObject prefab = (global::UnityEngine.GameObject)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab, pos, rot);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<global::UnityEngine.ParticleSystem, global::UnityEngine.Vector3, global::UnityEngine.Quaternion>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.ParticleSystem prefab = (global::UnityEngine.ParticleSystem)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.ParticleSystem particleSystem = spawnPool.Spawn(prefab, pos, rot);
				ToLua.PushSealed<global::UnityEngine.ParticleSystem>(L, particleSystem);
				result = 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string, global::UnityEngine.Vector3, global::UnityEngine.Quaternion>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				string prefabName = ToLua.ToString(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefabName, pos, rot);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<global::UnityEngine.AudioSource, global::UnityEngine.Vector3, global::UnityEngine.Quaternion>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.AudioSource prefab = (global::UnityEngine.AudioSource)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.AudioSource audioSource = spawnPool.Spawn(prefab, pos, rot);
				ToLua.PushSealed<global::UnityEngine.AudioSource>(L, audioSource);
				result = 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<global::UnityEngine.AudioSource, global::UnityEngine.Vector3, global::UnityEngine.Quaternion, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.AudioSource prefab = (global::UnityEngine.AudioSource)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				// The parent in slot 5 is read with ToObject and handed to Spawn as CheckTypes
				// accepted it.
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 5);
				global::UnityEngine.AudioSource audioSource = spawnPool.Spawn(prefab, pos, rot, parent);
				ToLua.PushSealed<global::UnityEngine.AudioSource>(L, audioSource);
				result = 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<global::UnityEngine.Transform, global::UnityEngine.Vector3, global::UnityEngine.Quaternion, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform prefab = (global::UnityEngine.Transform)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 5);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab, pos, rot, parent);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<global::UnityEngine.GameObject, global::UnityEngine.Vector3, global::UnityEngine.Quaternion, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.GameObject prefab = (global::UnityEngine.GameObject)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 5);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefab, pos, rot, parent);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, global::UnityEngine.Vector3, global::UnityEngine.Quaternion, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				string prefabName = ToLua.ToString(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 5);
				global::UnityEngine.Transform o = spawnPool.Spawn(prefabName, pos, rot, parent);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<global::UnityEngine.ParticleSystem, global::UnityEngine.Vector3, global::UnityEngine.Quaternion, global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.ParticleSystem prefab = (global::UnityEngine.ParticleSystem)ToLua.ToObject(L, 2);
				Vector3 pos = ToLua.ToVector3(L, 3);
				Quaternion rot = ToLua.ToQuaternion(L, 4);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 5);
				global::UnityEngine.ParticleSystem particleSystem = spawnPool.Spawn(prefab, pos, rot, parent);
				ToLua.PushSealed<global::UnityEngine.ParticleSystem>(L, particleSystem);
				result = 1;
			}
			else
			{
				// Reached for a count outside 2 to 5, or for a type combination no branch lists;
				// luaL_throw raises a Lua error that names the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PathologicalGames.SpawnPool.Spawn");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Chooses among four Despawn overloads. Two values take only the instance. With three, slot 3
	/// decides: a number selects the delayed form and a Transform selects the reparenting form.
	/// Four take instance, delay and parent in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Despawn(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With two arguments no type probe is done; CheckObject<Transform> alone rejects an
			// instance that is not a Transform.
			if (count == 2)
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform instance = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
				spawnPool.Despawn(instance);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform instance = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
				// lua_tonumber yields a double that is narrowed to float, so 0.1 becomes the
				// nearest float, 0.100000001490116...
				float seconds = (float)LuaDLL.lua_tonumber(L, 3);
				spawnPool.Despawn(instance, seconds);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<global::UnityEngine.Transform>(L, 3))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform xform = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.ToObject(L, 3);
				spawnPool.Despawn(xform, parent);
				result = 0;
			}
			else if (count == 4)
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform xform = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
				float seconds = (float)LuaDLL.luaL_checknumber(L, 3);
				global::UnityEngine.Transform parent = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 4);
				spawnPool.Despawn(xform, seconds, parent);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PathologicalGames.SpawnPool.Despawn");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the receiver; CheckArgsCount rejects any extra argument before
	/// SpawnPool.DespawnAll is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DespawnAll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			spawnPool.DespawnAll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Returns SpawnPool.IsSpawned's answer for one Transform as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSpawned(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			global::UnityEngine.Transform instance = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
			bool b = spawnPool.IsSpawned(instance);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Accepts a Transform or a GameObject prefab, tested in that order. The PrefabPool found is
	/// pushed with PushObject, and any other argument shape raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefabPool(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform prefab = (global::UnityEngine.Transform)ToLua.ToObject(L, 2);
				global::PathologicalGames.PrefabPool prefabPool = spawnPool.GetPrefabPool(prefab);
				ToLua.PushObject(L, prefabPool);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.GameObject>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.GameObject prefab = (global::UnityEngine.GameObject)ToLua.ToObject(L, 2);
				global::PathologicalGames.PrefabPool prefabPool = spawnPool.GetPrefabPool(prefab);
				ToLua.PushObject(L, prefabPool);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PathologicalGames.SpawnPool.GetPrefabPool");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// The result type follows the argument: a Transform prefab yields a Transform pushed with
	/// Push, and a GameObject prefab yields a GameObject pushed with PushSealed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefab(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.Transform>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.Transform prefab = (global::UnityEngine.Transform)ToLua.ToObject(L, 2);
				global::UnityEngine.Transform o = spawnPool.GetPrefab(prefab);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<global::UnityEngine.GameObject>(L, 2))
			{
				global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
				global::UnityEngine.GameObject prefab = (global::UnityEngine.GameObject)ToLua.ToObject(L, 2);
				global::UnityEngine.GameObject gameObject = spawnPool.GetPrefab(prefab);
				ToLua.PushSealed<global::UnityEngine.GameObject>(L, gameObject);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PathologicalGames.SpawnPool.GetPrefab");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Handles an explicit ToString call from Lua and returns SpawnPool.ToString's text as a Lua
	/// string; the __tostring metamethod goes through ToLua.op_ToString instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			string str = spawnPool.ToString();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same steps as _get_this, reached through the get_Item and .geti names rather than the this
	/// proxy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Item(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			global::UnityEngine.Transform o = spawnPool[index];
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Mirrors _set_this: the pool, a numeric index truncated to int, then a Transform written
	/// through the indexer, with zero values returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Item(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			global::UnityEngine.Transform value = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 3);
			spawnPool[index] = value;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Membership test through SpawnPool.Contains, returned as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Contains(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			global::UnityEngine.Transform item = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
			bool b = spawnPool.Contains(item);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Converts slot 2 to a Transform array with CheckObjectArray and passes it, with a start index
	/// truncated to int, to SpawnPool.CopyTo; nothing is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyTo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			global::UnityEngine.Transform[] array = ToLua.CheckObjectArray<global::UnityEngine.Transform>(L, 2);
			int arrayIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			spawnPool.CopyTo(array, arrayIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Pushes the IEnumerator&lt;Transform&gt; from SpawnPool.GetEnumerator as a plain object; Lua
	/// code steps through it by calling that object's members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnumerator(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			global::System.Collections.Generic.IEnumerator<global::UnityEngine.Transform> enumerator = spawnPool.GetEnumerator();
			ToLua.PushObject(L, enumerator);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Pushes the integer SpawnPool.IndexOf returns unchanged; no conversion to a 1-based Lua
	/// position is made.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IndexOf(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			global::UnityEngine.Transform item = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 2);
			int count = spawnPool.IndexOf(item);
			LuaDLL.lua_pushinteger(L, count);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// The argument order matches the C# method, index in slot 2 and Transform in slot 3; the index
	/// is truncated to int, so 1.5 inserts at 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Insert(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			global::UnityEngine.Transform item = (global::UnityEngine.Transform)ToLua.CheckObject<global::UnityEngine.Transform>(L, 3);
			spawnPool.Insert(index, item);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Removes by index; a fractional index is truncated toward zero before SpawnPool.RemoveAt sees
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			spawnPool.RemoveAt(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the receiver and calls SpawnPool.Clear, returning nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)ToLua.CheckObject(L, 1, typeof(global::PathologicalGames.SpawnPool));
			spawnPool.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Backs __eq. Both operands are read with ToObject and cast to UnityEngine.Object, so the
	/// comparison uses Unity's overloaded == rather than plain reference equality. An operand of
	/// any other type makes the cast throw, and that becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Property getters share one shape: the receiver is read with ToObject rather than CheckObject
	/// and then cast, and obj is declared before the try so the catch can pass it to
	/// toluaL_exception together with a nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string s = ((global::PathologicalGames.SpawnPool)obj).poolName;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_matchPoolScale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool b = ((global::PathologicalGames.SpawnPool)obj).matchPoolScale;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index matchPoolScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_matchPoolLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool b = ((global::PathologicalGames.SpawnPool)obj).matchPoolLayer;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index matchPoolLayer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dontReparent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool b = ((global::PathologicalGames.SpawnPool)obj).dontReparent;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dontReparent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__dontDestroyOnLoad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool _dontDestroyOnLoad = ((global::PathologicalGames.SpawnPool)obj)._dontDestroyOnLoad;
			LuaDLL.lua_pushboolean(L, _dontDestroyOnLoad);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _dontDestroyOnLoad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_logMessages(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool b = ((global::PathologicalGames.SpawnPool)obj).logMessages;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index logMessages on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__perPrefabPoolOptions(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The list is pushed with PushSealed typed as List<PrefabPool>, the same call the
			// dictionary-typed getters use with their own types.
			obj = ToLua.ToObject(L, 1);
			global::System.Collections.Generic.List<global::PathologicalGames.PrefabPool> _perPrefabPoolOptions = ((global::PathologicalGames.SpawnPool)obj)._perPrefabPoolOptions;
			ToLua.PushSealed<global::System.Collections.Generic.List<global::PathologicalGames.PrefabPool>>(L, _perPrefabPoolOptions);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _perPrefabPoolOptions on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefabsFoldOutStates(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::System.Collections.Generic.Dictionary<object, bool> prefabsFoldOutStates = ((global::PathologicalGames.SpawnPool)obj).prefabsFoldOutStates;
			ToLua.PushSealed<global::System.Collections.Generic.Dictionary<object, bool>>(L, prefabsFoldOutStates);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabsFoldOutStates on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxParticleDespawnTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The float field is widened to double for lua_pushnumber, so a stored 0.1f reaches
			// Lua as about 0.100000001490116.
			float maxParticleDespawnTime = ((global::PathologicalGames.SpawnPool)obj).maxParticleDespawnTime;
			LuaDLL.lua_pushnumber(L, maxParticleDespawnTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxParticleDespawnTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefabs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// PrefabsDict is pushed with PushObject rather than PushSealed, unlike the
			// Dictionary-typed fields.
			global::PathologicalGames.PrefabsDict prefabs = ((global::PathologicalGames.SpawnPool)obj).prefabs;
			ToLua.PushObject(L, prefabs);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabs on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__editorListItemStates(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::System.Collections.Generic.Dictionary<object, bool> _editorListItemStates = ((global::PathologicalGames.SpawnPool)obj)._editorListItemStates;
			ToLua.PushSealed<global::System.Collections.Generic.Dictionary<object, bool>>(L, _editorListItemStates);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _editorListItemStates on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dontDestroyOnLoad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool b = ((global::PathologicalGames.SpawnPool)obj).dontDestroyOnLoad;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dontDestroyOnLoad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_group(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::UnityEngine.Transform group = ((global::PathologicalGames.SpawnPool)obj).group;
			ToLua.Push(L, group);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index group on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefabPools(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// This getter pushes the Dictionary<string, PrefabPool> held by the field; Register
			// gives prefabPools no setter.
			global::System.Collections.Generic.Dictionary<string, global::PathologicalGames.PrefabPool> prefabPools = ((global::PathologicalGames.SpawnPool)obj).prefabPools;
			ToLua.PushSealed<global::System.Collections.Generic.Dictionary<string, global::PathologicalGames.PrefabPool>>(L, prefabPools);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabPools on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Count(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Count and IsReadOnly sit alongside Insert, RemoveAt, IndexOf and the indexer as
			// SpawnPool's list-style members exposed to Lua.
			int count = ((global::PathologicalGames.SpawnPool)obj).Count;
			LuaDLL.lua_pushinteger(L, count);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Count on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsReadOnly(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isReadOnly = ((global::PathologicalGames.SpawnPool)obj).IsReadOnly;
			LuaDLL.lua_pushboolean(L, isReadOnly);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsReadOnly on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters mirror the getters: the receiver comes from ToObject, the value in slot 2 is checked
	/// for its Lua type, the field is assigned, and zero values are returned. obj sits outside the
	/// try for the same error path the getters use.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			string poolName = ToLua.CheckString(L, 2);
			spawnPool.poolName = poolName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_matchPoolScale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			// luaL_checkboolean is used for every boolean setter, so slot 2 is checked as a
			// boolean instead of being read by truthiness.
			bool matchPoolScale = LuaDLL.luaL_checkboolean(L, 2);
			spawnPool.matchPoolScale = matchPoolScale;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index matchPoolScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_matchPoolLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			bool matchPoolLayer = LuaDLL.luaL_checkboolean(L, 2);
			spawnPool.matchPoolLayer = matchPoolLayer;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index matchPoolLayer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dontReparent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			bool dontReparent = LuaDLL.luaL_checkboolean(L, 2);
			spawnPool.dontReparent = dontReparent;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dontReparent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__dontDestroyOnLoad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			bool _dontDestroyOnLoad = LuaDLL.luaL_checkboolean(L, 2);
			spawnPool._dontDestroyOnLoad = _dontDestroyOnLoad;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _dontDestroyOnLoad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_logMessages(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			bool logMessages = LuaDLL.luaL_checkboolean(L, 2);
			spawnPool.logMessages = logMessages;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index logMessages on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__perPrefabPoolOptions(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			// Collection setters use the non-generic CheckObject with the full constructed type,
			// so a value of another type raises an error before the field is replaced.
			global::System.Collections.Generic.List<global::PathologicalGames.PrefabPool> _perPrefabPoolOptions = (global::System.Collections.Generic.List<global::PathologicalGames.PrefabPool>)ToLua.CheckObject(L, 2, typeof(global::System.Collections.Generic.List<global::PathologicalGames.PrefabPool>));
			spawnPool._perPrefabPoolOptions = _perPrefabPoolOptions;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _perPrefabPoolOptions on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_prefabsFoldOutStates(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			global::System.Collections.Generic.Dictionary<object, bool> prefabsFoldOutStates = (global::System.Collections.Generic.Dictionary<object, bool>)ToLua.CheckObject(L, 2, typeof(global::System.Collections.Generic.Dictionary<object, bool>));
			spawnPool.prefabsFoldOutStates = prefabsFoldOutStates;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabsFoldOutStates on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxParticleDespawnTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			// luaL_checknumber returns a double that is narrowed to float; a value beyond the
			// float range becomes float infinity rather than failing.
			float maxParticleDespawnTime = (float)LuaDLL.luaL_checknumber(L, 2);
			spawnPool.maxParticleDespawnTime = maxParticleDespawnTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxParticleDespawnTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_prefabs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			// PrefabsDict is checked with the generic CheckObject<T> form, unlike the Dictionary
			// and List setters above.
			global::PathologicalGames.PrefabsDict prefabs = (global::PathologicalGames.PrefabsDict)ToLua.CheckObject<global::PathologicalGames.PrefabsDict>(L, 2);
			spawnPool.prefabs = prefabs;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefabs on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__editorListItemStates(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			global::System.Collections.Generic.Dictionary<object, bool> _editorListItemStates = (global::System.Collections.Generic.Dictionary<object, bool>)ToLua.CheckObject(L, 2, typeof(global::System.Collections.Generic.Dictionary<object, bool>));
			spawnPool._editorListItemStates = _editorListItemStates;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _editorListItemStates on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dontDestroyOnLoad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::PathologicalGames.SpawnPool spawnPool = (global::PathologicalGames.SpawnPool)obj;
			bool dontDestroyOnLoad = LuaDLL.luaL_checkboolean(L, 2);
			// _dontDestroyOnLoad and dontDestroyOnLoad are registered as separate Lua names with
			// separate setters; this one assigns only the dontDestroyOnLoad member.
			spawnPool.dontDestroyOnLoad = dontDestroyOnLoad;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dontDestroyOnLoad on a nil value");
		}
		return result;
	}
}
