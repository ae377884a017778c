// Replacement for tolua's LuaInterface (the Lua binding the game's *Wrap.cs files and scripts
// call), written from its callers and handing on to the NuGet package KeraLua (Lua 5.4).
// LuaState: the Lua VM, the registration of classes, enums, modules and static libraries, the
// table of C# objects handed to Lua, script loading through LuaFileUtils, and the delegate map
// DelegateFactory uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    public class LuaState : IDisposable
    {
        // The Lua side of the binding: C# functions are called through wrap(), which turns the
        // error marker a failed C# call returns into a Lua error; lookups walk the class chain.
        const string Prelude = @"
local ERR = {}
local rawget, rawset, rawequal, getmetatable, error, tostring, type, pcall = rawget, rawset, rawequal, getmetatable, error, tostring, type, pcall
local function check(first, ...)
    if rawequal(first, ERR) then error((...), 2) end
    return first, ...
end
local function lookup(cls, obj, key)
    while cls do
        local v = rawget(cls, key)
        if v ~= nil then return true, v end
        local get = rawget(cls, '.get')[key]
        if get then return true, get(obj) end
        local geti = type(key) == 'number' and rawget(cls, '.geti')
        if geti then return true, geti(obj, key) end
        cls = rawget(cls, '.base')
    end
    return false
end
local function setter(cls, key)
    while cls do
        local set = rawget(cls, '.set')[key]
        if set then return set end
        local seti = type(key) == 'number' and rawget(cls, '.seti')
        if seti then return function(obj, value) seti(obj, key, value) end end
        cls = rawget(cls, '.base')
    end
end
local function readonly(cls, key)
    while cls do
        if rawget(cls, '.get')[key] then return true end
        cls = rawget(cls, '.base')
    end
end
local function getpath(path)
    local v = _G
    for part in path:gmatch('[^%.]+') do
        if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
        v = v[part]
        if v == nil then return nil end
    end
    return v
end
return {
    ERR = ERR,
    wrap = function(cf) return function(...) return check(cf(...)) end end,
    index = function(obj, key)
        local found, v = lookup(getmetatable(obj), obj, key)
        if not found then error('field or property ' .. tostring(key) .. ' does not exist', 2) end
        return v
    end,
    newindex = function(obj, key, value)
        local set = setter(getmetatable(obj), key)
        if not set then error('field or property ' .. tostring(key) .. ' does not exist or is read-only', 2) end
        set(obj, value)
    end,
    static = {
        __index = function(cls, key) local _, v = lookup(cls, cls, key) return v end,
        __newindex = function(cls, key, value)
            local set = setter(cls, key)
            if set then set(cls, value)
            elseif readonly(cls, key) then error('property ' .. tostring(key) .. ' is read-only', 2)
            else rawset(cls, key, value) end
        end,
    },
    bindthis = function(obj, get, set)
        return setmetatable({}, { __index = function(_, k) return get(obj, k) end, __newindex = function(_, k, v) set(obj, k, v) end })
    end,
    getpath = function(path) local ok, v = pcall(getpath, path) if ok then return v end end,
    traceback = debug.traceback,
    ubox = setmetatable({}, { __mode = 'v' }),
}";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> functionIndex = new Dictionary<LuaCSFunction, int>();
        static readonly KeraLua.LuaFunction dispatch = Dispatch;
        static readonly LuaCSFunction collect = Collect;

        internal readonly Lua L;
        internal readonly int errRef, wrapRef, indexRef, newindexRef, staticRef, getpathRef, tracebackRef, uboxRef, bindthisRef;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> objectSlots = new Dictionary<object, int>(ReferenceComparer.Instance);
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> metatables = new Dictionary<Type, int>();
        readonly Dictionary<Type, List<int>> waitingForBase = new Dictionary<Type, List<int>>();
        readonly Dictionary<object, LuaDelegate> delegateMap = new Dictionary<object, LuaDelegate>();
        readonly List<LuaBaseRef> delayedDispose = new List<LuaBaseRef>();
        bool started;

        public bool LogGC { get; set; }

        public LuaState()
        {
            L = new Lua(true);
            L.Encoding = Encoding.UTF8;
            states[L.Handle] = this;
            if (L.LoadString(Prelude, "=tolua") != LuaStatus.OK) throw new LuaException(L.ToString(-1));
            L.Call(0, 1);
            errRef = FieldRef("ERR");
            wrapRef = FieldRef("wrap");
            indexRef = FieldRef("index");
            newindexRef = FieldRef("newindex");
            staticRef = FieldRef("static");
            getpathRef = FieldRef("getpath");
            tracebackRef = FieldRef("traceback");
            uboxRef = FieldRef("ubox");
            bindthisRef = FieldRef("bindthis");
            L.Pop(1);
            // Lua's print goes to the engine's log.
            this["__print"] = new LuaCSFunction(Print);
            this["typeof"] = new LuaCSFunction(TypeOf);
            DoString("local log = __print __print = nil function print(...) local t = table.pack(...) for i = 1, t.n do t[i] = tostring(t[i]) end log(table.concat(t, '\t')) end", "=print");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Print(IntPtr l)
        {
            UnityEngine.Debug.Log(LuaOf(l).ToString(1, false));
            return 0;
        }

        /// <summary>Lua's typeof: the Type of a registered class table, or of a type named by its
        /// full name in the loaded assemblies.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int TypeOf(IntPtr l)
        {
            var lua = LuaOf(l);
            Type type = null;
            string name = lua.TypeName(lua.Type(1));
            if (lua.Type(1) == LuaType.String)
            {
                name = lua.ToString(1, false);
                type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            }
            else if (lua.Type(1) == LuaType.Table)
                foreach (var c in Get(l).classes)
                {
                    lua.RawGetInteger(LuaRegistry.Index, c.Value);
                    bool same = lua.RawEqual(1, -1);
                    lua.Pop(1);
                    if (same) type = c.Key;
                }
            if (type == null) return LuaDLL.luaL_throw(l, "typeof: no type " + name);
            ToLua.Push(l, type);
            return 1;
        }

        int FieldRef(string name)
        {
            L.GetField(-1, name);
            return L.Ref(LuaRegistry.Index);
        }

        internal static LuaState Get(IntPtr l)
        {
            LuaState state;
            if (states.TryGetValue(l, out state)) return state;
            return states[Lua.FromIntPtr(l).MainThread.Handle];
        }

        internal static Lua LuaOf(IntPtr l)
        {
            LuaState state;
            return states.TryGetValue(l, out state) ? state.L : KeraLua.Lua.FromIntPtr(l);
        }

        public IntPtr Handle { get { return L.Handle; } }

        public void Start()
        {
            if (started) return;
            started = true;
            // require finds modules through LuaFileUtils, before Lua's own file searchers.
            L.GetGlobal("table");
            L.GetField(-1, "insert");
            L.GetGlobal("package");
            L.GetField(-1, "searchers");
            L.Remove(-2);
            L.PushInteger(2);
            PushFunction(L, Searcher);
            L.Call(3, 0);
            L.Pop(1);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Searcher(IntPtr l)
        {
            var lua = LuaOf(l);
            string name = lua.ToString(1);
            byte[] code = LuaFileUtils.Instance.ReadFile(name);
            if (code == null)
            {
                lua.PushString("\n\tno file '" + name + "' in the search bundles or paths");
                return 1;
            }
            if (lua.LoadBuffer(code, "@" + LuaFileUtils.ModulePath(name)) != LuaStatus.OK) return -1;
            lua.PushString(name);
            return 2;
        }

        public void AddSearchPath(string fullPath) { LuaFileUtils.Instance.AddSearchPath(fullPath); }

        public void OpenLibs(LuaCSFunction open)
        {
            PushFunction(L, open);
            Call(L, 0, 1);
        }

        public void LuaSetTop(int newTop) { L.SetTop(newTop); }
        public void LuaGetField(int index, string key) { L.GetField(index, key); }
        public void LuaSetField(int index, string key) { L.SetField(index, key); }
        public int LuaGC(LuaGCOptions what, int data = 0) { return L.GarbageCollector((LuaGC)what, data); }

        public void DoFile(string fileName) { DoFile(fileName, 0); }

        /// <summary>Runs the file and gives its first result as T; for an array type T, all its results.</summary>
        public T DoFile<T>(string fileName)
        {
            int top = L.GetTop();
            int n = DoFile(fileName, -1);
            try
            {
                if (typeof(T).IsArray)
                {
                    var elementType = typeof(T).GetElementType();
                    var array = Array.CreateInstance(elementType, n);
                    for (int i = 0; i < n; i++) array.SetValue(ToLua.ToType(L.Handle, top + 1 + i, elementType), i);
                    return (T)(object)array;
                }
                return n == 0 ? default(T) : (T)ToLua.ToType(L.Handle, top + 1, typeof(T));
            }
            finally
            {
                L.SetTop(top);
            }
        }

        int DoFile(string fileName, int results)
        {
            byte[] code = LuaFileUtils.Instance.ReadFile(fileName);
            if (code == null) throw new LuaException("cannot open " + fileName);
            int top = L.GetTop();
            L.RawGetInteger(LuaRegistry.Index, tracebackRef);
            if (L.LoadBuffer(code, "@" + LuaFileUtils.ModulePath(fileName)) != LuaStatus.OK)
            {
                string error = L.ToString(-1);
                L.SetTop(top);
                throw new LuaException(error);
            }
            if (L.PCall(0, results, top + 1) != LuaStatus.OK)
            {
                string error = L.ToString(-1);
                L.SetTop(top);
                throw new LuaException(error);
            }
            L.Remove(top + 1);
            return L.GetTop() - top;
        }

        /// <summary>Runs a chunk of Lua source.</summary>
        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            int top = L.GetTop();
            if (L.LoadString(chunk, chunkName) != LuaStatus.OK)
            {
                string error = L.ToString(-1);
                L.SetTop(top);
                throw new LuaException(error);
            }
            Call(L, 0, 0);
        }

        /// <summary>Calls the function under its nargs arguments with a traceback handler; a Lua error
        /// becomes a LuaException. The results stay on the stack.</summary>
        internal void Call(Lua l, int nargs, int nresults)
        {
            int func = l.GetTop() - nargs;
            l.RawGetInteger(LuaRegistry.Index, tracebackRef);
            l.Insert(func);
            if (l.PCall(nargs, nresults, func) != LuaStatus.OK)
            {
                string error = l.ToString(-1);
                l.SetTop(func - 1);
                throw new LuaException(error);
            }
            l.Remove(func);
        }

        /// <summary>A global function by dotted path ("Net.ReceiveMsg"), or null.</summary>
        public LuaFunction GetFunction(string name)
        {
            PushPath(name);
            return (LuaFunction)PopRef(LuaType.Function);
        }

        public LuaTable GetTable(string name)
        {
            PushPath(name);
            return (LuaTable)PopRef(LuaType.Table);
        }

        void PushPath(string name)
        {
            L.RawGetInteger(LuaRegistry.Index, getpathRef);
            L.PushString(name);
            L.Call(1, 1);
        }

        LuaBaseRef PopRef(LuaType type)
        {
            if (L.Type(-1) != type)
            {
                L.Pop(1);
                return null;
            }
            var r = type == LuaType.Function ? (LuaBaseRef)new LuaFunction(this, L.Handle, -1) : new LuaTable(this, L.Handle, -1);
            L.Pop(1);
            return r;
        }

        /// <summary>A global by dotted path; setting writes a plain global.</summary>
        public object this[string name]
        {
            get
            {
                PushPath(name);
                object o = ToLua.ToVarObject(L.Handle, -1);
                L.Pop(1);
                return o;
            }
            // The whole name is used as one global key, so "a.b" makes a global named "a.b".
            // tolua's setter instead walks the dotted path to the enclosing table and sets the
            // last part there.
            set
            {
                ToLua.Push(L.Handle, value);
                L.SetGlobal(name);
            }
        }

        internal bool Closed { get; private set; }

        public void Dispose()
        {
            Closed = true;
            L.Close();
            states.Remove(L.Handle);
        }

        #region registration
        public void BeginModule(string name)
        {
            if (name == null)
            {
                L.PushGlobalTable();
                return;
            }
            if (L.GetField(-1, name) != LuaType.Table)
            {
                L.Pop(1);
                L.NewTable();
                L.PushCopy(-1);
                L.SetField(-3, name);
            }
        }

        public void EndModule() { L.Pop(1); }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            NewClass(t, name ?? LuaMisc.GetTypeName(t).Split('.').Last());
            L.PushCopy(-1);
            int self = L.Ref(LuaRegistry.Index);
            classes[t] = self;
            metatables.Clear();
            List<int> derived;
            if (waitingForBase.TryGetValue(t, out derived))
            {
                foreach (int d in derived) SetBase(d, self);
                waitingForBase.Remove(t);
            }
            int baseRef;
            if (baseType == null) return;
            if (classes.TryGetValue(baseType, out baseRef)) SetBase(self, baseRef);
            else
            {
                if (!waitingForBase.ContainsKey(baseType)) waitingForBase[baseType] = new List<int>();
                waitingForBase[baseType].Add(self);
            }
        }

        void SetBase(int cls, int baseCls)
        {
            L.RawGetInteger(LuaRegistry.Index, cls);
            L.RawGetInteger(LuaRegistry.Index, baseCls);
            L.SetField(-2, ".base");
            L.Pop(1);
        }

        /// <summary>Pushes a new class table: the metatable of its objects and, through its own
        /// metatable, the table of its static members. A name registers it in the current module.</summary>
        void NewClass(Type t, string name)
        {
            L.NewTable();
            L.PushString(t == null ? name : LuaMisc.GetTypeName(t));
            L.SetField(-2, ".name");
            L.NewTable();
            L.SetField(-2, ".get");
            L.NewTable();
            L.SetField(-2, ".set");
            L.RawGetInteger(LuaRegistry.Index, indexRef);
            L.SetField(-2, "__index");
            L.RawGetInteger(LuaRegistry.Index, newindexRef);
            L.SetField(-2, "__newindex");
            PushFunction(L, collect);
            L.SetField(-2, "__gc");
            PushFunction(L, ToLua.op_ToString);
            L.SetField(-2, "__tostring");
            PushFunction(L, ToLua.op_Equality);
            L.SetField(-2, "__eq");
            L.RawGetInteger(LuaRegistry.Index, staticRef);
            L.SetMetaTable(-2);
            if (name == null) return;
            L.PushCopy(-1);
            L.SetField(-3, name);
        }

        public void EndClass() { L.Pop(1); }
        public void BeginEnum(Type t) { BeginClass(t, null); }
        public void EndEnum() { EndClass(); }

        public void BeginStaticLibs(string name) { NewClass(null, name); }
        public void EndStaticLibs() { EndClass(); }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushFunction(L, func);
            L.SetField(-2, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) SetAccessor(".get", name, get);
            if (set != null) SetAccessor(".set", name, set);
        }

        void SetAccessor(string table, string name, LuaCSFunction func)
        {
            L.GetField(-1, table);
            PushFunction(L, func);
            L.SetField(-2, name);
            L.Pop(1);
        }
        #endregion

        #region C# functions and objects
        internal static void PushFunction(Lua l, LuaCSFunction func)
        {
            int index;
            if (!functionIndex.TryGetValue(func, out index))
            {
                index = functions.Count;
                functions.Add(func);
                functionIndex[func] = index;
            }
            var state = Get(l.Handle);
            l.RawGetInteger(LuaRegistry.Index, state.wrapRef);
            l.PushInteger(index);
            l.PushCClosure(dispatch, 1);
            l.Call(1, 1);
        }

        /// <summary>Runs a C# function for Lua. A failed call (a negative count, the message on top)
        /// returns the error marker and the message, and the Lua wrapper raises the error, so that no
        /// Lua error crosses C# frames.</summary>
        static int Dispatch(IntPtr l)
        {
            var lua = LuaOf(l);
            int n;
            try
            {
                n = functions[(int)lua.ToInteger(KeraLua.Lua.UpValueIndex(1))](l);
            }
            catch (Exception e)
            {
                n = LuaDLL.toluaL_exception(l, e);
            }
            if (n >= 0) return n;
            lua.RawGetInteger(LuaRegistry.Index, Get(l).errRef);
            lua.Insert(-2);
            return 2;
        }

        /// <summary>__gc of an object's userdata: the C# object is let go unless a newer userdata took its slot.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Collect(IntPtr l)
        {
            var lua = LuaOf(l);
            var state = Get(l);
            int slot = Marshal.ReadInt32(lua.ToUserData(1));
            lua.RawGetInteger(LuaRegistry.Index, state.uboxRef);
            bool replaced = lua.RawGetInteger(-1, slot) != LuaType.Nil;
            lua.Pop(2);
            if (!replaced) state.FreeSlot(slot);
            return 0;
        }

        void FreeSlot(int slot)
        {
            object o = objects[slot];
            if (o != null && !o.GetType().IsValueType) objectSlots.Remove(o);
            objects[slot] = null;
            freeSlots.Push(slot);
        }

        internal object GetObject(int slot) { return objects[slot]; }
        internal void SetObject(int slot, object o) { objects[slot] = o; }

        /// <summary>Pushes the object as a userdata with the metatable of its nearest registered class;
        /// an object already in Lua gets its existing userdata.</summary>
        internal void PushObject(Lua l, object o)
        {
            bool byReference = !o.GetType().IsValueType;
            int slot;
            l.RawGetInteger(LuaRegistry.Index, uboxRef);
            if (byReference && objectSlots.TryGetValue(o, out slot))
            {
                if (l.RawGetInteger(-1, slot) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            else
            {
                slot = freeSlots.Count > 0 ? freeSlots.Pop() : objects.Count;
                if (slot == objects.Count) objects.Add(o);
                else objects[slot] = o;
                if (byReference) objectSlots[o] = slot;
            }
            Marshal.WriteInt32(l.NewUserData(4), slot);
            l.RawGetInteger(LuaRegistry.Index, MetaTable(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, slot);
            l.Remove(-2);
        }

        /// <summary>The slot of a userdata this binding made, or -1.</summary>
        internal int SlotOf(Lua l, int index)
        {
            if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index)) return -1;
            bool ours = l.GetField(-1, ".name") == LuaType.String;
            l.Pop(2);
            return ours ? Marshal.ReadInt32(l.ToUserData(index)) : -1;
        }

        int MetaTable(Type t)
        {
            int mt;
            if (metatables.TryGetValue(t, out mt)) return mt;
            for (var b = t.IsArray ? null : t; b != null; b = b.BaseType)
                if (classes.TryGetValue(b, out mt)) return metatables[t] = mt;
            var key = t.IsArray ? typeof(Array) : typeof(object);
            if (classes.TryGetValue(key, out mt)) return metatables[t] = mt;
            NewClass(key, null);
            if (key == typeof(Array)) ToLua.AddArrayMembers(L);
            classes[key] = mt = L.Ref(LuaRegistry.Index);
            return metatables[t] = mt;
        }

        #endregion

        #region delegates and references
        public LuaDelegate GetLuaDelegate(LuaFunction func) { return Find(func); }
        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self) { return Find(Tuple.Create(func, self)); }
        public void AddLuaDelegate(LuaDelegate target, LuaFunction func) { delegateMap[func] = target; }
        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self) { delegateMap[Tuple.Create(func, self)] = target; }

        LuaDelegate Find(object key)
        {
            LuaDelegate d;
            return delegateMap.TryGetValue(key, out d) ? d : null;
        }

        /// <summary>Drops the map's wrappers whose function was disposed.</summary>
        public void RefreshDelegateMap()
        {
            foreach (var pair in delegateMap.ToList())
                if (pair.Value.func == null || pair.Value.func.IsDisposed) delegateMap.Remove(pair.Key);
        }

        /// <summary>Disposes the reference at the next Collect, when it is no longer running.</summary>
        public void DelayDispose(LuaBaseRef reference)
        {
            if (reference != null) delayedDispose.Add(reference);
        }

        public void Collect()
        {
            foreach (var r in delayedDispose) r.Dispose();
            delayedDispose.Clear();
            RefreshDelegateMap();
        }
        #endregion

        sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }
    }
}
