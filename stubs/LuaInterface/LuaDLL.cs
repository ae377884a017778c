// Replacement for tolua's LuaInterface, handing on to KeraLua: the raw stack calls the wraps
// use (LuaDLL). A failing check throws a LuaException; toluaL_exception and luaL_throw leave the
// message on the stack and return the error count that makes the call a Lua error.
using System;
using KeraLua;

namespace LuaInterface
{
    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public static class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = (int)LuaRegistry.Index;
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return LuaState.LuaOf(L).GetTop(); }
        public static void lua_pushvalue(IntPtr L, int idx) { LuaState.LuaOf(L).PushCopy(idx); }
        public static void lua_pushnumber(IntPtr L, double n) { LuaState.LuaOf(L).PushNumber(n); }
        public static void lua_pushinteger(IntPtr L, long n) { LuaState.LuaOf(L).PushInteger(n); }
        public static void lua_pushboolean(IntPtr L, bool b) { LuaState.LuaOf(L).PushBoolean(b); }
        public static void lua_pushstring(IntPtr L, string s) { LuaState.LuaOf(L).PushString(s); }
        public static double lua_tonumber(IntPtr L, int idx) { return LuaState.LuaOf(L).ToNumber(idx); }
        public static bool lua_toboolean(IntPtr L, int idx) { return LuaState.LuaOf(L).ToBoolean(idx); }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            var l = LuaState.LuaOf(L);
            if (!l.IsNumber(idx)) throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", idx, l.TypeName(l.Type(idx))));
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            var l = LuaState.LuaOf(L);
            if (!l.IsBoolean(idx)) throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", idx, l.TypeName(l.Type(idx))));
            return l.ToBoolean(idx);
        }

        /// <summary>Makes the wrap's call fail with the message (msg when there is no object).</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object obj = null, string msg = null)
        {
            return luaL_throw(L, obj == null && msg != null ? msg : e.Message);
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            LuaState.LuaOf(L).PushString(message);
            return -1;
        }

        /// <summary>Replaces the object on top with a proxy whose fields are read and written through get
        /// and set, called with the object and the key (the value too for set).</summary>
        public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
        {
            var l = LuaState.LuaOf(L);
            l.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).bindthisRef);
            l.Insert(-2);
            LuaState.PushFunction(l, get);
            LuaState.PushFunction(l, set);
            l.Call(3, 1);
        }

        // Stand-ins for the native libraries tolua links in (protobuf, struct, lpeg, cjson): each
        // opens an empty module table; nothing here calls into them.
        public static int luaopen_pb(IntPtr L) { return OpenEmpty(L); }
        public static int luaopen_struct(IntPtr L) { return OpenEmpty(L); }
        public static int luaopen_lpeg(IntPtr L) { return OpenEmpty(L); }
        public static int luaopen_cjson(IntPtr L) { return OpenEmpty(L); }
        public static int luaopen_cjson_safe(IntPtr L) { return OpenEmpty(L); }

        static int OpenEmpty(IntPtr L)
        {
            LuaState.LuaOf(L).NewTable();
            return 1;
        }
    }
}
