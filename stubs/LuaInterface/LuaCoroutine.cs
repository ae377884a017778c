// Replacement for tolua's LuaInterface: LuaCoroutine.Register gives Lua coroutines
// coroutine.wait(seconds); the given behaviour resumes the Lua coroutine from a Unity coroutine.
using System;
using System.Collections;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class LuaCoroutine
    {
        static MonoBehaviour runner;

        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            runner = behaviour;
            state["__coroutine_wait"] = new LuaCSFunction(Wait);
            // Only coroutine.wait is defined here. tolua's Register instead exposes C# functions
            // such as WaitForSeconds and WaitForEndOfFrame, and its own coroutine.wait comes from
            // its Lua scripts.
            state.DoString("function coroutine.wait(seconds) __coroutine_wait(seconds, coroutine.running()) return coroutine.yield() end", "=coroutine");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Wait(IntPtr L)
        {
            float seconds = (float)LuaDLL.luaL_checknumber(L, 1);
            var l = LuaState.LuaOf(L);
            l.PushCopy(2);
            runner.StartCoroutine(ResumeAfter(LuaState.Get(L), seconds, l.Ref(LuaRegistry.Index)));
            return 0;
        }

        static IEnumerator ResumeAfter(LuaState state, float seconds, int thread)
        {
            yield return new WaitForSeconds(seconds);
            var l = state.L;
            int top = l.GetTop();
            l.GetGlobal("coroutine");
            l.GetField(-1, "resume");
            l.RawGetInteger(LuaRegistry.Index, thread);
            l.Unref(LuaRegistry.Index, thread);
            try
            {
                state.Call(l, 1, 2);
                if (!l.ToBoolean(-2)) Debug.LogError(l.ToString(-1));
            }
            finally
            {
                l.SetTop(top);
            }
        }
    }
}
