/// <summary>
/// Exposes FOWSystem to Lua scripts through the ToLua binding layer: Register builds a Lua class
/// table in which each method, operator and property maps to one static callback below. Each
/// callback follows the Lua C API contract: it reads its arguments from the Lua stack of the state
/// pointer L, calls into FOWSystem, pushes any result and returns how many values it pushed.
/// Instance members expect the FOWSystem object at stack index 1, so Lua calls them with colon
/// syntax. CreateRevealer, DeleteRevealer and the instance property are static and take no self.
/// Any exception is caught and handed to ToLua to be raised as a Lua error instead of propagating
/// out of the callback, and Register must run on a state before Lua code can reach any of these
/// members.
/// </summary>
public class FOWSystemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base type lets Lua lookups that find nothing in this table
		// fall through to the members registered for MonoBehaviour.
		L.BeginClass(typeof(FOWSystem), typeof(UnityEngine.MonoBehaviour), null);
		// Methods go into the class table under the given Lua names; CreateRevealer and
		// DeleteRevealer are static, so Lua calls them with a dot, and the rest with a colon.
		L.RegFunction("CreateRevealer", new LuaInterface.LuaCSFunction(CreateRevealer));
		L.RegFunction("DeleteRevealer", new LuaInterface.LuaCSFunction(DeleteRevealer));
		L.RegFunction("WorldToGridHeight", new LuaInterface.LuaCSFunction(WorldToGridHeight));
		L.RegFunction("IsVisible", new LuaInterface.LuaCSFunction(IsVisible));
		L.RegFunction("IsExplored", new LuaInterface.LuaCSFunction(IsExplored));
		L.RegFunction("ClearFow", new LuaInterface.LuaCSFunction(ClearFow));
		L.RegFunction("GetFowBuffer", new LuaInterface.LuaCSFunction(GetFowBuffer));
		L.RegFunction("SetFowBuffer", new LuaInterface.LuaCSFunction(SetFowBuffer));
		// __eq and __tostring are Lua metamethods, so == between two wrapped objects and
		// tostring() route to these callbacks instead of comparing raw userdata.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar takes a getter and then a setter; supplying both makes the field readable and
		// writable from Lua.
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), new LuaInterface.LuaCSFunction(set_instance));
		L.RegVar("worldSize", new LuaInterface.LuaCSFunction(get_worldSize), new LuaInterface.LuaCSFunction(set_worldSize));
		L.RegVar("textureSize", new LuaInterface.LuaCSFunction(get_textureSize), new LuaInterface.LuaCSFunction(set_textureSize));
		L.RegVar("updateFrequency", new LuaInterface.LuaCSFunction(get_updateFrequency), new LuaInterface.LuaCSFunction(set_updateFrequency));
		L.RegVar("textureBlendTime", new LuaInterface.LuaCSFunction(get_textureBlendTime), new LuaInterface.LuaCSFunction(set_textureBlendTime));
		L.RegVar("blurIterations", new LuaInterface.LuaCSFunction(get_blurIterations), new LuaInterface.LuaCSFunction(set_blurIterations));
		L.RegVar("heightRange", new LuaInterface.LuaCSFunction(get_heightRange), new LuaInterface.LuaCSFunction(set_heightRange));
		L.RegVar("raycastMask", new LuaInterface.LuaCSFunction(get_raycastMask), new LuaInterface.LuaCSFunction(set_raycastMask));
		L.RegVar("raycastRadius", new LuaInterface.LuaCSFunction(get_raycastRadius), new LuaInterface.LuaCSFunction(set_raycastRadius));
		L.RegVar("margin", new LuaInterface.LuaCSFunction(get_margin), new LuaInterface.LuaCSFunction(set_margin));
		L.RegVar("debug", new LuaInterface.LuaCSFunction(get_debug), new LuaInterface.LuaCSFunction(set_debug));
		// setPos has a null getter, so it is write-only from Lua.
		L.RegVar("setPos", null, new LuaInterface.LuaCSFunction(set_setPos));
		// texture0, texture1 and blendFactor pass a null setter, so Lua can read them but not
		// assign them.
		L.RegVar("texture0", new LuaInterface.LuaCSFunction(get_texture0), null);
		L.RegVar("texture1", new LuaInterface.LuaCSFunction(get_texture1), null);
		L.RegVar("blendFactor", new LuaInterface.LuaCSFunction(get_blendFactor), null);
		// EndClass closes the class table opened by BeginClass; every RegFunction and RegVar call
		// must sit between the two.
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateRevealer(System.IntPtr L)
	{
		try
		{
			// Zero arguments are required because the call is static; passing any Lua value, even
			// an explicit nil, fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The new revealer is pushed as an object so Lua can hold it and later hand it back to
			// DeleteRevealer.
			FOWSystem.Revealer o = FOWSystem.CreateRevealer();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Hands the exception to ToLua, which raises it as a Lua error in the calling script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteRevealer(System.IntPtr L)
	{
		try
		{
			// The single argument is the revealer to delete; CheckObject raises a Lua error for a
			// value of any other type before DeleteRevealer runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FOWSystem.Revealer arg0 = (FOWSystem.Revealer)LuaInterface.ToLua.CheckObject<FOWSystem.Revealer>(L, 1);
			FOWSystem.DeleteRevealer(arg0);
			// Returning 0 tells Lua that the call yields no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WorldToGridHeight(System.IntPtr L)
	{
		try
		{
			// Two arguments: self at index 1 and the world height at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FOWSystem obj = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 1);
			// luaL_checknumber returns a double, which is narrowed here to float; a non-number
			// argument raises a Lua error.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = obj.WorldToGridHeight(arg0);
			// The grid height goes back to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsVisible(System.IntPtr L)
	{
		try
		{
			// IsVisible and IsExplored have the same shape: self plus a position, answered with a
			// Lua boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FOWSystem obj = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 1);
			// ToVector3 reads the Lua-side vector at index 2 into a Unity Vector3 value.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			bool o = obj.IsVisible(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsExplored(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FOWSystem obj = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			bool o = obj.IsExplored(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearFow(System.IntPtr L)
	{
		try
		{
			// ClearFow needs only self, so the count is 1 even though Lua calls it with colon
			// syntax.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FOWSystem obj = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 1);
			obj.ClearFow();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFowBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FOWSystem obj = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 1);
			// The double from Lua is truncated toward zero, so 2.9 selects 2 and -0.5 selects 0.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color32[] o = obj.GetFowBuffer(arg0);
			// Casting to System.Array selects ToLua's array overload of Push, so Lua receives the
			// result as an array.
			LuaInterface.ToLua.Push(L, (System.Array)o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFowBuffer(System.IntPtr L)
	{
		try
		{
			// Four arguments: self and three Color32 arrays, passed to SetFowBuffer in stack
			// order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FOWSystem obj = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 1);
			// CheckStructArray raises a Lua error if the value at that index is not a Color32
			// array.
			UnityEngine.Color32[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color32>(L, 2);
			UnityEngine.Color32[] arg1 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color32>(L, 3);
			UnityEngine.Color32[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color32>(L, 4);
			obj.SetFowBuffer(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A wrapped value that is not a UnityEngine.Object makes
			// this cast throw InvalidCastException, which the catch reports, while nil becomes
			// null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null, which a plain reference comparison would not do.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(System.IntPtr L)
	{
		try
		{
			// instance is static, so no self is read from the stack; the cast selects the
			// UnityEngine.Object overload of Push.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)FOWSystem.instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_worldSize(System.IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read to
		// toluaL_exception.
		object o = null;
		try
		{
			// ToObject does not check type. If index 1 holds nil, the cast below yields null and
			// reading worldSize throws NullReferenceException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			int ret = obj.worldSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o together with the nil-index message lets the reported error name the field
			// when self was nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textureSize(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			int ret = obj.textureSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_updateFrequency(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// Float fields go out through lua_pushnumber, and int fields through lua_pushinteger.
			float ret = obj.updateFrequency;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index updateFrequency on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textureBlendTime(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			float ret = obj.textureBlendTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureBlendTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_blurIterations(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			int ret = obj.blurIterations;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blurIterations on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_heightRange(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			UnityEngine.Vector2 ret = obj.heightRange;
			// Vector2 is a struct, so ret is a copy. Changing the vector in Lua does not alter
			// heightRange until it is assigned back through set_heightRange.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index heightRange on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_raycastMask(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			UnityEngine.LayerMask ret = obj.raycastMask;
			// LayerMask is a Unity struct, so it has its own push helper instead of going through
			// lua_pushinteger.
			LuaInterface.ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index raycastMask on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_raycastRadius(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			float ret = obj.raycastRadius;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index raycastRadius on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_margin(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			float ret = obj.margin;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index margin on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_debug(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			bool ret = obj.debug;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index debug on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_texture0(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			UnityEngine.Texture2D ret = obj.texture0;
			// Texture2D is a sealed Unity type, so PushSealed can use its metatable without
			// looking for a derived runtime type.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index texture0 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_texture1(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			UnityEngine.Texture2D ret = obj.texture1;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index texture1 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_blendFactor(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// blendFactor has a getter only; Register gives it no setter.
			float ret = obj.blendFactor;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendFactor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_instance(System.IntPtr L)
	{
		try
		{
			// For this static property the assigned value sits at index 2, and index 1 is not
			// read. CheckObject raises a Lua error if the value is not a FOWSystem.
			FOWSystem.instance = (FOWSystem)LuaInterface.ToLua.CheckObject<FOWSystem>(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_worldSize(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// The Lua number is truncated toward zero, so assigning 512.9 stores 512.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.worldSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_textureSize(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.textureSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_updateFrequency(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// The value is narrowed from double to float, so any precision beyond single precision
			// is dropped.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.updateFrequency = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index updateFrequency on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_textureBlendTime(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.textureBlendTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureBlendTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_blurIterations(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// The value is truncated in the same way as worldSize, so assigning 3.7 stores 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.blurIterations = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blurIterations on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_heightRange(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// ToVector2 builds a new struct, and it replaces heightRange as a whole.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.heightRange = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index heightRange on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_raycastMask(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// ToLayerMask converts the Lua value at index 2 into a LayerMask before it is stored.
			UnityEngine.LayerMask arg0 = LuaInterface.ToLua.ToLayerMask(L, 2);
			obj.raycastMask = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index raycastMask on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_raycastRadius(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.raycastRadius = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index raycastRadius on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_margin(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.margin = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index margin on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_debug(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			// luaL_checkboolean checks the value instead of testing its truthiness, so the value
			// must be a Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.debug = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index debug on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_setPos(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FOWSystem obj = (FOWSystem)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// setPos has no getter, so this setter is the only way Lua reaches it.
			obj.setPos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index setPos on a nil value");
		}
	}
}
