/// <summary>
/// Registers UnityEngine.AnimationBlendMode as a Lua enum with read-only Blend and Additive values
/// and an IntToEnum converter. It also installs CheckType and Push into the generic TypeTraits and
/// StackTraits hooks, so generic marshalling code checks and pushes this enum through these
/// methods.
/// </summary>
public class UnityEngine_AnimationBlendModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AnimationBlendMode));
		// A null setter makes each value read-only from Lua.
		L.RegVar("Blend", get_Blend, null);
		L.RegVar("Additive", get_Additive, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.AnimationBlendMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.AnimationBlendMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.AnimationBlendMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.AnimationBlendMode), L, pos);
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Blend(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.AnimationBlendMode.Blend);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Additive(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.AnimationBlendMode.Additive);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is not a number, and the int cast truncates, so
		// 1.7 becomes 1.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AnimationBlendMode o = (UnityEngine.AnimationBlendMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
