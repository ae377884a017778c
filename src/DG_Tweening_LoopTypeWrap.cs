/*
 * Exposes the LoopType enum to Lua. Register builds an enum table with one read-only getter per
 * member and an IntToEnum converter. It then installs Push and CheckType in the generic trait
 * caches, so other bound code can move LoopType values across the Lua stack. All registrations sit
 * between BeginEnum and EndEnum.
 */
using System;
using LuaInterface;

public class DG_Tweening_LoopTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.LoopType));
		L.RegVar("Restart", get_Restart, null);
		L.RegVar("Yoyo", get_Yoyo, null);
		L.RegVar("Incremental", get_Incremental, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<DG.Tweening.LoopType>.Check = CheckType;
		StackTraits<DG.Tweening.LoopType>.Push = Push;
	}

	static void Push(IntPtr L, DG.Tweening.LoopType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(DG.Tweening.LoopType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Restart(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.LoopType.Restart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Yoyo(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.LoopType.Yoyo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Incremental(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.LoopType.Incremental);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double. The int cast truncates it, so 2.9 becomes 2, and the enum
		// cast accepts any int, whether or not it names a member.
		DG.Tweening.LoopType arg0 = (DG.Tweening.LoopType)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
