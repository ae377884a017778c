/*
 * Binds RadialBlurEffect's four tuning fields to Lua as read-write properties, with PostEffectBase
 * as the Lua base so the shader and _Material bindings reach these objects too. Each getter takes
 * the component at stack index 1 and pushes the field as a Lua number or vector. Each setter takes
 * the component at index 1 and the new value at index 2. Getters return 1 and setters return 0,
 * the count of values left for Lua. An exception is converted into a Lua error that carries the
 * field's nil-index message, for example when the receiver is nil or not a RadialBlurEffect.
 */
using System;
using LuaInterface;
using UnityEngine;
public class RadialBlurEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RadialBlurEffect), typeof(PostEffectBase));
		L.RegFunction("__eq", new LuaCSFunction(RadialBlurEffectWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("blurFactor", new LuaCSFunction(RadialBlurEffectWrap.get_blurFactor), new LuaCSFunction(RadialBlurEffectWrap.set_blurFactor));
		L.RegVar("lerpFactor", new LuaCSFunction(RadialBlurEffectWrap.get_lerpFactor), new LuaCSFunction(RadialBlurEffectWrap.set_lerpFactor));
		L.RegVar("downSampleFactor", new LuaCSFunction(RadialBlurEffectWrap.get_downSampleFactor), new LuaCSFunction(RadialBlurEffectWrap.set_downSampleFactor));
		L.RegVar("blurCenter", new LuaCSFunction(RadialBlurEffectWrap.get_blurCenter), new LuaCSFunction(RadialBlurEffectWrap.set_blurCenter));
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
			// This is the same Unity-overloaded comparison as in the other wrappers: a destroyed
			// component equals nil, and an operand that is not a UnityEngine.Object throws into
			// the catch.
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
	private static int get_blurFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A receiver of another type fails the cast, and a nil receiver fails at the field
			// read; in both cases the catch reports the error.
			float blurFactor = ((RadialBlurEffect)obj).blurFactor;
			// The float widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, blurFactor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index blurFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lerpFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float lerpFactor = ((RadialBlurEffect)obj).lerpFactor;
			LuaDLL.lua_pushnumber(L, lerpFactor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index lerpFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_downSampleFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int downSampleFactor = ((RadialBlurEffect)obj).downSampleFactor;
			// downSampleFactor is an int, so it is pushed as a Lua integer instead of a
			// floating-point number.
			LuaDLL.lua_pushinteger(L, downSampleFactor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index downSampleFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blurCenter(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Vector2 is a struct, so this is a copy of the field. Changing the pushed value in
			// Lua does not move the blur centre; the new value must be written back through
			// set_blurCenter.
			Vector2 o = ((RadialBlurEffect)obj).blurCenter;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index blurCenter on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blurFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadialBlurEffect radialBlurEffect = (RadialBlurEffect)obj;
			// luaL_checknumber raises a Lua error if argument 2 is not a number. The double is
			// then narrowed to float, so very precise values lose digits.
			float blurFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			radialBlurEffect.blurFactor = blurFactor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index blurFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lerpFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadialBlurEffect radialBlurEffect = (RadialBlurEffect)obj;
			// The same narrowing applies here: the Lua double becomes a float before it is stored.
			float lerpFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			radialBlurEffect.lerpFactor = lerpFactor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index lerpFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_downSampleFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadialBlurEffect radialBlurEffect = (RadialBlurEffect)obj;
			// The cast truncates toward zero, so 2.9 becomes 2 and -1.7 becomes -1. Fractional
			// input is accepted without any error.
			int downSampleFactor = (int)LuaDLL.luaL_checknumber(L, 2);
			radialBlurEffect.downSampleFactor = downSampleFactor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index downSampleFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blurCenter(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadialBlurEffect radialBlurEffect = (RadialBlurEffect)obj;
			// ToVector2 converts the Lua value at index 2 into a Vector2, which is copied into the
			// field.
			Vector2 blurCenter = ToLua.ToVector2(L, 2);
			radialBlurEffect.blurCenter = blurCenter;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index blurCenter on a nil value");
		}
		return result;
	}
}
