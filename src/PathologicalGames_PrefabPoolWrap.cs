/*
 * Binds the prefab pool type to Lua. Register creates the class on a plain object base and wires
 * the constructor New, the SpawnNew and Contains methods, and getter/setter pairs for the preload,
 * limit, cull and logging settings and the owning spawn pool. Methods choose an overload from the
 * number of values on the Lua stack, with slot 1 holding the pool for instance calls. Getters push
 * one value and return 1, setters read slot 2, assign it and return 0, and every callback turns
 * exceptions into Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class PathologicalGames_PrefabPoolWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object, not a Unity type, because the pool is an ordinary class that
		// Lua creates through New.
		L.BeginClass(typeof(PathologicalGames.PrefabPool), typeof(System.Object));
		L.RegFunction("SpawnNew", SpawnNew);
		L.RegFunction("Contains", Contains);
		// Lua calls this with a dot, as PrefabPool.New(...), so no self is on the stack and the
		// argument count alone picks the constructor.
		L.RegFunction("New", _CreatePathologicalGames_PrefabPool);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("prefab", get_prefab, set_prefab);
		L.RegVar("preloadAmount", get_preloadAmount, set_preloadAmount);
		L.RegVar("preloadTime", get_preloadTime, set_preloadTime);
		L.RegVar("preloadFrames", get_preloadFrames, set_preloadFrames);
		L.RegVar("preloadDelay", get_preloadDelay, set_preloadDelay);
		L.RegVar("limitInstances", get_limitInstances, set_limitInstances);
		L.RegVar("limitAmount", get_limitAmount, set_limitAmount);
		L.RegVar("limitFIFO", get_limitFIFO, set_limitFIFO);
		L.RegVar("cullDespawned", get_cullDespawned, set_cullDespawned);
		L.RegVar("cullAbove", get_cullAbove, set_cullAbove);
		L.RegVar("cullDelay", get_cullDelay, set_cullDelay);
		L.RegVar("cullMaxPerPass", get_cullMaxPerPass, set_cullMaxPerPass);
		L.RegVar("_logMessages", get__logMessages, set__logMessages);
		L.RegVar("spawnPool", get_spawnPool, set_spawnPool);
		// A null setter makes logMessages, spawned, despawned and totalCount read-only from Lua.
		L.RegVar("logMessages", get_logMessages, null);
		L.RegVar("spawned", get_spawned, null);
		L.RegVar("despawned", get_despawned, null);
		L.RegVar("totalCount", get_totalCount, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePathologicalGames_PrefabPool(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed; for example, PrefabPool.New(t)
			// leaves one value on the stack, so count is 1.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PathologicalGames.PrefabPool obj = new PathologicalGames.PrefabPool();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// CheckObject raises an error when slot 1 is not a Transform, which reaches the
				// catch below instead of building a pool with a wrong prefab.
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				PathologicalGames.PrefabPool obj = new PathologicalGames.PrefabPool(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any count other than 0 or 1, such as New(a, b), has no matching constructor and
				// raises a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PathologicalGames.PrefabPool.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown by the constructor itself are reported to Lua here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SpawnNew(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// obj:SpawnNew() puts only the pool in slot 1, so a count of 1 selects the overload
			// without a position or rotation.
			if (count == 1)
			{
				PathologicalGames.PrefabPool obj = (PathologicalGames.PrefabPool)ToLua.CheckObject<PathologicalGames.PrefabPool>(L, 1);
				UnityEngine.Transform o = obj.SpawnNew();
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// obj:SpawnNew(pos, rot) gives a count of 3: the pool in slot 1, the position in
				// slot 2 and the rotation in slot 3; a count of 2 has no overload and falls
				// through to the error below.
				PathologicalGames.PrefabPool obj = (PathologicalGames.PrefabPool)ToLua.CheckObject<PathologicalGames.PrefabPool>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				UnityEngine.Quaternion arg1 = ToLua.ToQuaternion(L, 3);
				// The spawned Transform is pushed back to Lua as the single return value.
				UnityEngine.Transform o = obj.SpawnNew(arg0,arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// The message names the method so the Lua error shows which call had the wrong
				// number of arguments.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PathologicalGames.PrefabPool.SpawnNew");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the pool as self and the Transform to look for.
			ToLua.CheckArgsCount(L, 2);
			PathologicalGames.PrefabPool obj = (PathologicalGames.PrefabPool)ToLua.CheckObject<PathologicalGames.PrefabPool>(L, 1);
			UnityEngine.Transform instance = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// The answer is returned to Lua as a boolean.
			bool o = obj.Contains(instance);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_prefab(IntPtr L)
	{
		// As in every accessor below, obj is kept outside the try so the catch can report it along
		// with the nil-index message when slot 1 was nil.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((PathologicalGames.PrefabPool)obj).prefab;
			// Push is used for the Transform, while the number and boolean fields use the lua_push
			// calls that match their C# types.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefab on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_preloadAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			int ret = ((PathologicalGames.PrefabPool)obj).preloadAmount;
			// int fields go out through lua_pushinteger, so Lua receives a whole number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadAmount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_preloadTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PrefabPool)obj).preloadTime;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_preloadFrames(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			int ret = ((PathologicalGames.PrefabPool)obj).preloadFrames;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadFrames on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_preloadDelay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			float ret = ((PathologicalGames.PrefabPool)obj).preloadDelay;
			// preloadDelay is a float, so it is pushed with lua_pushnumber as a Lua number, not an
			// integer.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_limitInstances(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PrefabPool)obj).limitInstances;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitInstances on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_limitAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			int ret = ((PathologicalGames.PrefabPool)obj).limitAmount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitAmount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_limitFIFO(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PrefabPool)obj).limitFIFO;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitFIFO on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cullDespawned(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PrefabPool)obj).cullDespawned;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullDespawned on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cullAbove(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			int ret = ((PathologicalGames.PrefabPool)obj).cullAbove;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullAbove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cullDelay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			int ret = ((PathologicalGames.PrefabPool)obj).cullDelay;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cullMaxPerPass(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			int ret = ((PathologicalGames.PrefabPool)obj).cullMaxPerPass;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullMaxPerPass on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__logMessages(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PrefabPool)obj)._logMessages;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _logMessages on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_spawnPool(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.SpawnPool ret = ((PathologicalGames.PrefabPool)obj).spawnPool;
			// The owning SpawnPool is pushed with PushSealed as the getter's one result.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index spawnPool on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_logMessages(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			bool ret = ((PathologicalGames.PrefabPool)obj).logMessages;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index logMessages on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_spawned(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.Transform> ret = ((PathologicalGames.PrefabPool)obj).spawned;
			// The list of spawned Transforms is handed to Lua as a single userdata value, not as a
			// Lua table.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index spawned on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_despawned(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.Transform> ret = ((PathologicalGames.PrefabPool)obj).despawned;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index despawned on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_totalCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// totalCount has no setter, so Lua can only read this value.
			int ret = ((PathologicalGames.PrefabPool)obj).totalCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index totalCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_prefab(IntPtr L)
	{
		object obj = null;

		try
		{
			// Slot 1 is the pool, slot 2 the new value, as in every setter below.
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// The new prefab must be a Transform; any other value in slot 2 raises an error before
			// the field is touched.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			self.prefab = arg0;
			// A setter pushes nothing, so it returns 0 results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefab on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_preloadAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// luaL_checknumber rejects values that are not numbers, and the cast to int truncates
			// toward zero: 2.7 becomes 2 and -2.7 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.preloadAmount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadAmount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_preloadTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// luaL_checkboolean accepts only a Lua boolean in slot 2, not any other value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.preloadTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_preloadFrames(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.preloadFrames = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadFrames on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_preloadDelay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// The Lua number, a double, is narrowed to float to match the field's type.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.preloadDelay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index preloadDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_limitInstances(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.limitInstances = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitInstances on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_limitAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// The same truncating cast applies: setting limitAmount to 10.9 from Lua stores 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.limitAmount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitAmount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_limitFIFO(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.limitFIFO = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitFIFO on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cullDespawned(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.cullDespawned = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullDespawned on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cullAbove(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// A fractional cullAbove such as 4.5 is stored as 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.cullAbove = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullAbove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cullDelay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// cullDelay is an int field, so a Lua value of 1.5 is stored as 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.cullDelay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cullMaxPerPass(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// cullMaxPerPass goes through the same check and truncation, so a non-numeric value
			// raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.cullMaxPerPass = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cullMaxPerPass on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__logMessages(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// This assigns the underscore field; logMessages itself has no setter.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self._logMessages = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _logMessages on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_spawnPool(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PathologicalGames.PrefabPool self = (PathologicalGames.PrefabPool)obj;
			// The non-generic CheckObject overload is given the SpawnPool type, so slot 2 must
			// hold a SpawnPool, or a Lua error is raised.
			PathologicalGames.SpawnPool arg0 = (PathologicalGames.SpawnPool)ToLua.CheckObject(L, 2, typeof(PathologicalGames.SpawnPool));
			self.spawnPool = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index spawnPool on a nil value");
		}
	}
}
