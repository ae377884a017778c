/*
 * Binds UIUtil.CustomGradient, a BaseMeshEffect, to Lua. Register exposes ModifyMesh, the __eq and
 * __tostring metamethods, and read-write topColor and bottomColor properties. ModifyMesh is
 * overloaded in C#, so its callback picks the overload at run time from the stack contents. The
 * color properties move Color32 values between Lua and the component. As in the other wrappers,
 * each callback catches exceptions and turns them into Lua errors.
 */
using System;
using LuaInterface;

public class UIUtil_CustomGradientWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIUtil.CustomGradient), typeof(UnityEngine.UI.BaseMeshEffect), null);
		L.RegFunction("ModifyMesh", new LuaCSFunction(UIUtil_CustomGradientWrap.ModifyMesh));
		L.RegFunction("__eq", new LuaCSFunction(UIUtil_CustomGradientWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("topColor", new LuaCSFunction(UIUtil_CustomGradientWrap.get_topColor), new LuaCSFunction(UIUtil_CustomGradientWrap.set_topColor));
		L.RegVar("bottomColor", new LuaCSFunction(UIUtil_CustomGradientWrap.get_bottomColor), new LuaCSFunction(UIUtil_CustomGradientWrap.set_bottomColor));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ModifyMesh(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts the receiver too, so g:ModifyMesh(vh) gives 2; no branch accepts
			// any other count.
			int count = LuaDLL.lua_gettop(L);
			// The VertexHelper overload is tried first, and a slot 2 that passes neither type
			// check falls to the else branch.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
			{
				UIUtil.CustomGradient customGradient = (UIUtil.CustomGradient)ToLua.CheckObject<UIUtil.CustomGradient>(L, 1);
				// ToObject is used without a check here because CheckTypes has already matched
				// slot 2.
				UnityEngine.UI.VertexHelper vh = (UnityEngine.UI.VertexHelper)ToLua.ToObject(L, 2);
				customGradient.ModifyMesh(vh);
				result = 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
			{
				UIUtil.CustomGradient customGradient = (UIUtil.CustomGradient)ToLua.CheckObject<UIUtil.CustomGradient>(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.ToObject(L, 2);
				customGradient.ModifyMesh(mesh);
				result = 0;
			}
			else
			{
				// Neither overload matched, as with g:ModifyMesh() and a count of 1, so a Lua
				// error names the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UIUtil.CustomGradient.ModifyMesh");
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
	private static int get_topColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Color32 topColor = ((UIUtil.CustomGradient)obj).topColor;
			// Color32 is a struct, so Lua gets a copy; editing it in Lua does not recolor the
			// gradient until the value is assigned back through the setter.
			ToLua.PushValue<UnityEngine.Color32>(L, topColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index topColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bottomColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Color32 bottomColor = ((UIUtil.CustomGradient)obj).bottomColor;
			ToLua.PushValue<UnityEngine.Color32>(L, bottomColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bottomColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_topColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIUtil.CustomGradient customGradient = (UIUtil.CustomGradient)obj;
			// StackTraits<Color32>.Check converts slot 2 to a Color32 before the assignment, so a
			// value it cannot convert leaves topColor unchanged.
			UnityEngine.Color32 topColor = StackTraits<UnityEngine.Color32>.Check.Invoke(L, 2);
			customGradient.topColor = topColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index topColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bottomColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIUtil.CustomGradient customGradient = (UIUtil.CustomGradient)obj;
			UnityEngine.Color32 bottomColor = StackTraits<UnityEngine.Color32>.Check.Invoke(L, 2);
			customGradient.bottomColor = bottomColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bottomColor on a nil value");
		}
		return result;
	}
}
