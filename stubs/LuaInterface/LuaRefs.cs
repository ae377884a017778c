// Replacement for tolua's LuaInterface, handing on to KeraLua: references to Lua functions and
// tables held by C#, the LuaDelegate base of DelegateFactory's wrappers, and LuaException.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    /// <summary>A registry reference to a Lua value. Two references to the same Lua function or table
    /// are equal.</summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected readonly LuaState luaState;
        readonly int reference;
        readonly IntPtr pointer;

        internal LuaBaseRef(LuaState state, IntPtr l, int index)
        {
            luaState = state;
            var lua = LuaState.LuaOf(l);
            lua.PushCopy(index);
            pointer = lua.ToPointer(-1);
            reference = lua.Ref(LuaRegistry.Index);
        }

        public bool IsDisposed { get; private set; }
        public LuaState GetLuaState() { return luaState; }
        public int GetReference() { return reference; }

        internal void PushRef(Lua l)
        {
            if (IsDisposed) throw new LuaException("the " + GetType().Name + " was disposed");
            l.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>
        /// A single call releases the registry reference here. tolua's LuaBaseRef counts AddRef
        /// calls instead, and frees the reference only when Dispose brings that count to zero.
        /// </summary>
        public virtual void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (!luaState.Closed) luaState.L.Unref(LuaRegistry.Index, reference);
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b) { return !(a == b); }

        public override bool Equals(object o)
        {
            var other = o as LuaBaseRef;
            return !ReferenceEquals(other, null) && other.pointer == pointer && other.luaState == luaState;
        }

        public override int GetHashCode() { return pointer.GetHashCode(); }
    }

    public class LuaFunction : LuaBaseRef
    {
        int beginTop = -1;

        internal LuaFunction(LuaState state, IntPtr l, int index) : base(state, l, index) { }

        /// <summary>Pushes the function and its arguments and calls it; returns the stack top from before,
        /// the results lie above it.</summary>
        int Run(object[] args)
        {
            var l = luaState.L;
            int top = l.GetTop();
            l.CheckStack(args.Length + 4);
            PushRef(l);
            foreach (var a in args) ToLua.Push(l.Handle, a);
            luaState.Call(l, args.Length, -1);
            return top;
        }

        object[] Results(object[] args)
        {
            var l = luaState.L;
            int top = Run(args);
            var results = new object[l.GetTop() - top];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToVarObject(l.Handle, top + 1 + i);
            l.SetTop(top);
            return results;
        }

        R Result<R>(params object[] args)
        {
            var l = luaState.L;
            int top = Run(args);
            try
            {
                return l.GetTop() > top ? (R)ToLua.ToType(l.Handle, top + 1, typeof(R)) : default(R);
            }
            finally
            {
                l.SetTop(top);
            }
        }

        public void Call() { Results(new object[0]); }
        public void Call<T1>(T1 arg1) { Results(new object[] { arg1 }); }
        public void Call<T1, T2>(T1 arg1, T2 arg2) { Results(new object[] { arg1, arg2 }); }
        public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3) { Results(new object[] { arg1, arg2, arg3 }); }
        public void Call<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4) { Results(new object[] { arg1, arg2, arg3, arg4 }); }
        public R Invoke<R>() { return Result<R>(); }
        public R Invoke<T1, R>(T1 arg1) { return Result<R>(arg1); }
        public R Invoke<T1, T2, R>(T1 arg1, T2 arg2) { return Result<R>(arg1, arg2); }
        public R Invoke<T1, T2, T3, R>(T1 arg1, T2 arg2, T3 arg3) { return Result<R>(arg1, arg2, arg3); }

        /// <summary>Calls with each element of args as one argument and gives all results.</summary>
        public object[] LazyCall(params object[] args) { return Results(args ?? new object[0]); }

        public void BeginPCall()
        {
            var l = luaState.L;
            beginTop = l.GetTop();
            l.CheckStack(8);
            PushRef(l);
        }

        public void Push(object o) { ToLua.Push(luaState.L.Handle, o); }

        public void PCall()
        {
            var l = luaState.L;
            luaState.Call(l, l.GetTop() - beginTop - 1, -1);
        }

        public void EndPCall()
        {
            luaState.L.SetTop(beginTop);
            beginTop = -1;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, IntPtr l, int index) : base(state, l, index) { }

        public object this[string key]
        {
            get
            {
                var l = luaState.L;
                PushRef(l);
                l.GetField(-1, key);
                object o = ToLua.ToVarObject(l.Handle, -1);
                l.Pop(2);
                return o;
            }
            set
            {
                var l = luaState.L;
                PushRef(l);
                ToLua.Push(l.Handle, value);
                l.SetField(-2, key);
                l.Pop(1);
            }
        }

        /// <summary>An element of the table's sequence (from 1).</summary>
        public object this[int index]
        {
            get
            {
                var l = luaState.L;
                PushRef(l);
                l.GetInteger(-1, index);
                object o = ToLua.ToVarObject(l.Handle, -1);
                l.Pop(2);
                return o;
            }
        }

        public LuaFunction GetLuaFunction(string name) { return this[name] as LuaFunction; }

        public LuaTable GetMetaTable()
        {
            var l = luaState.L;
            PushRef(l);
            LuaTable mt = l.GetMetaTable(-1) ? new LuaTable(luaState, l.Handle, -1) : null;
            l.SetTop(l.GetTop() - (mt == null ? 1 : 2));
            return mt;
        }

        /// <summary>Names the table by its address, as Lua's tostring does.</summary>
        public override string ToString()
        {
            var l = luaState.L;
            PushRef(l);
            string name = "table: 0x" + l.ToPointer(-1).ToString("x");
            l.Pop(1);
            return name;
        }
    }

    /// <summary>The target of a delegate made from a Lua function (with self for a method); the
    /// generated *_Event classes derive from it.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func) { this.func = func; }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        public virtual void Dispose()
        {
            func.Dispose();
            if (self != null) self.Dispose();
        }
    }
}
