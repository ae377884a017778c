/*
 * Exposes PostEffectBase to Lua through tolua. Register declares the class with MonoBehaviour as
 * its Lua base and binds each Lua-visible name to one static callback. Each callback reads its
 * arguments from the Lua stack at L, works on the component, pushes any result and returns how
 * many values it pushed. Exceptions are turned into Lua errors instead of escaping into native
 * code.
 */
using System;
using LuaInterface;

public class PostEffectBaseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PostEffectBase), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(PostEffectBaseWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("shader", new LuaCSFunction(PostEffectBaseWrap.get_shader), new LuaCSFunction(PostEffectBaseWrap.set_shader));
		// A null setter leaves _Material with a getter only, so Lua can read it but cannot assign
		// it through this binding.
		L.RegVar("_Material", new LuaCSFunction(PostEffectBaseWrap.get__Material), null);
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
			// Both operands are cast to UnityEngine.Object so that Unity's overloaded == is used,
			// which treats a destroyed object as equal to null. An operand of any other type makes
			// the cast throw, and the call ends in the catch.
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
	private static int get_shader(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass the receiver, possibly null, to
		// the error report along with the nil-index message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Shader o = ((PostEffectBase)obj).shader;
			// Shader is a sealed type, so the sealed push variant is used; _Material below goes
			// through the general UnityEngine.Object push.
			ToLua.PushSealed<UnityEngine.Shader>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shader on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__Material(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Material o = ((PostEffectBase)obj)._Material;
			ToLua.Push(L, (UnityEngine.Object)o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _Material on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shader(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PostEffectBase postEffectBase = (PostEffectBase)obj;
			// CheckObject verifies that argument 2 is a Shader before the assignment, so a value
			// of the wrong type fails here and leaves the field unchanged.
			UnityEngine.Shader shader = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			postEffectBase.shader = shader;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shader on a nil value");
		}
		return result;
	}
}
