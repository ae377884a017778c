/// <summary>
/// Exposes UIUtil.RawImageUVGo to Lua through ToLua, registered as a class deriving from
/// MonoBehaviour with equality, string conversion and the Speed and IsStop properties. Register
/// binds each Lua name to a static callback below, with each property given a getter and setter
/// pair. Every callback reads the target object from Lua stack slot 1, returns how many values it
/// pushed back to Lua, and turns any thrown exception into a Lua error through toluaL_exception.
/// </summary>
public class UIUtil_RawImageUVGoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIUtil.RawImageUVGo), typeof(UnityEngine.MonoBehaviour), null);
		// Lua calls __eq when comparing two userdata with ==, so Lua equality follows the C#
		// comparison in op_Equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Speed", get_Speed, set_Speed);
		L.RegVar("IsStop", get_IsStop, set_IsStop);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used
			// rather than plain reference equality.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Speed(System.IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever object was read to
		// toluaL_exception together with the nil-index message.
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			float o = ((UIUtil.RawImageUVGo)obj).Speed;
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsStop(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool o = ((UIUtil.RawImageUVGo)obj).IsStop;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsStop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Speed(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIUtil.RawImageUVGo self = (UIUtil.RawImageUVGo)obj;
			// The Lua number arrives as a double and is narrowed to float to match the Speed
			// property.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.Speed = arg0;
			// Setters push nothing back to Lua, so zero results are reported.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsStop(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIUtil.RawImageUVGo self = (UIUtil.RawImageUVGo)obj;
			// luaL_checkboolean checks that argument 2 is a boolean rather than applying Lua
			// truthiness to any value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			self.IsStop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsStop on a nil value");
		}
	}
}
