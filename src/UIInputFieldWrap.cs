/*
 * Binds the UIInputField component, an InputField subclass, to Lua. Register adds two pattern
 * methods plus the __eq and __tostring metamethods, each wired to a static callback that reads the
 * Lua stack, calls the component and returns the number of results pushed. Exceptions are caught
 * in each callback and turned into Lua errors.
 */
using System;
using LuaInterface;

public class UIInputFieldWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIInputField), typeof(UnityEngine.UI.InputField), null);
		L.RegFunction("AddPatterns", new LuaCSFunction(UIInputFieldWrap.AddPatterns));
		L.RegFunction("ClearPatterns", new LuaCSFunction(UIInputFieldWrap.ClearPatterns));
		L.RegFunction("__eq", new LuaCSFunction(UIInputFieldWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddPatterns(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIInputField uiInputField = (UIInputField)ToLua.CheckObject<UIInputField>(L, 1);
			string patternR = ToLua.CheckString(L, 2);
			uiInputField.AddPatterns(patternR);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearPatterns(IntPtr L)
	{
		int result;
		try
		{
			// ClearPatterns also takes a string, so Lua must call it as f:ClearPatterns(s) with
			// exactly two stack slots, the same shape as AddPatterns.
			ToLua.CheckArgsCount(L, 2);
			UIInputField uiInputField = (UIInputField)ToLua.CheckObject<UIInputField>(L, 1);
			string patternR = ToLua.CheckString(L, 2);
			uiInputField.ClearPatterns(patternR);
			result = 0;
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
}
