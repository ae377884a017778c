/*
 * Exposes ByteBuffer's two read methods and a string conversion to Lua through ToLua registration.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds ByteBuffer to Lua, so that a net handler reads the message it is handed.
/// </summary>
public class ByteBufferWrap
{
	public static void Register(LuaState L)
	{
		// The class is registered with object as its base; each name given to RegFunction is what
		// Lua calls.
		L.BeginClass(typeof(ByteBuffer), typeof(object), null);
		L.RegFunction("ReadInt", new LuaCSFunction(ByteBufferWrap.ReadInt));
		L.RegFunction("ReadBytes", new LuaCSFunction(ByteBufferWrap.ReadBytes));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Each wrapper expects exactly one argument, the ByteBuffer, and returns 1 as the count of
	/// values pushed. Any exception is turned into a Lua error through toluaL_exception, and that
	/// call's result is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadInt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ByteBuffer byteBuffer = (ByteBuffer)ToLua.CheckObject(L, 1, typeof(ByteBuffer));
			LuaDLL.lua_pushinteger(L, byteBuffer.ReadInt());
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadBytes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ByteBuffer byteBuffer = (ByteBuffer)ToLua.CheckObject(L, 1, typeof(ByteBuffer));
			// The cast to Array selects ToLua's array push for the remaining bytes.
			ToLua.Push(L, (Array)byteBuffer.ReadBytes());
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
