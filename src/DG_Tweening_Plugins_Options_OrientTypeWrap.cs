/*
 * Exposes OrientType to Lua. Register opens an enum table, adds four read-only member getters and
 * IntToEnum, closes the table, and then stores Push and CheckType in the StackTraits and
 * TypeTraits caches for this enum.
 */
using System;
using LuaInterface;

public class DG_Tweening_Plugins_Options_OrientTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.Plugins.Options.OrientType));
		// Passing null as the setter leaves each member read-only from Lua.
		L.RegVar("None", get_None, null);
		L.RegVar("ToPath", get_ToPath, null);
		L.RegVar("LookAtTransform", get_LookAtTransform, null);
		L.RegVar("LookAtPosition", get_LookAtPosition, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<DG.Tweening.Plugins.Options.OrientType>.Check = CheckType;
		StackTraits<DG.Tweening.Plugins.Options.OrientType>.Push = Push;
	}

	static void Push(IntPtr L, DG.Tweening.Plugins.Options.OrientType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		// Installed as TypeTraits<OrientType>.Check, this reports whether the value at stack index
		// pos is an OrientType enum.
		return TypeChecker.CheckEnumType(typeof(DG.Tweening.Plugins.Options.OrientType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Plugins.Options.OrientType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ToPath(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Plugins.Options.OrientType.ToPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LookAtTransform(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Plugins.Options.OrientType.LookAtTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LookAtPosition(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Plugins.Options.OrientType.LookAtPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Index 1 is the first Lua argument. lua_tonumber returns 0 for a non-numeric argument, so
		// that case maps to the enum's zero value.
		DG.Tweening.Plugins.Options.OrientType arg0 = (DG.Tweening.Plugins.Options.OrientType)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
