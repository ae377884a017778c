// Replacement for tolua's LuaInterface, handing on to KeraLua: moving values between the Lua
// stack and C# (ToLua), the type checks that choose a wrap's overload (TypeChecker, TypeTraits,
// StackTraits), and the attributes the wraps carry. C# objects go to Lua as userdata with the
// metatable of their nearest registered class; Vector2/3 and Quaternion as tables with x, y, z(, w).
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// <summary>Marks a member that is not exported to Lua.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class NoToLuaAttribute : Attribute { }

    /// <summary>A check that the value at a stack position can be a T (set for enums and delegates).</summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, o) => ToLua.Push(L, o);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.ToType(L, pos, typeof(T));
    }

    public static class LuaMisc
    {
        public static string GetTypeName(Type t)
        {
            if (t.IsArray) return GetTypeName(t.GetElementType()) + "[]";
            string name = (t.FullName ?? t.Name).Replace('+', '.');
            if (!t.IsGenericType) return name;
            var args = Array.ConvertAll(t.GetGenericArguments(), GetTypeName);
            return name.Substring(0, name.IndexOf('`')) + "<" + string.Join(", ", args) + ">";
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos) { return CheckType(typeof(T1), L, pos); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) { return CheckTypes<T1>(L, pos) && CheckType(typeof(T2), L, pos + 1); }
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos) { return CheckTypes<T1, T2>(L, pos) && CheckType(typeof(T3), L, pos + 2); }
        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3>(L, pos) && CheckType(typeof(T4), L, pos + 3); }

        /// <summary>Whether the value at pos can be passed as a t.</summary>
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            var traits = typeof(TypeTraits<>).MakeGenericType(t).GetField("Check").GetValue(null) as Func<IntPtr, int, bool>;
            if (traits != null) return traits(L, pos);
            var l = LuaState.LuaOf(L);
            switch (l.Type(pos))
            {
                case LuaType.Nil:
                case LuaType.None:
                    return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaType.Number:
                    return t.IsPrimitive && t != typeof(bool) || t == typeof(object) || t.IsEnum;
                case LuaType.String:
                    return t == typeof(string) || t == typeof(object);
                case LuaType.Boolean:
                    return t == typeof(bool) || t == typeof(object);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) || t == typeof(object);
                case LuaType.Table:
                    return t == typeof(LuaTable) || t.IsArray || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Quaternion)
                        || t == typeof(Color) || t == typeof(object);
                case LuaType.UserData:
                    return t.IsInstanceOfType(ToLua.ToObject(L, pos));
            }
            return false;
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            var o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == t;
        }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            var type = l.Type(pos);
            return type == LuaType.Nil || type == LuaType.Function || type == LuaType.UserData && t.IsInstanceOfType(ToLua.ToObject(L, pos));
        }
    }

    public static class ToLua
    {
        /// <summary>Turns a Lua function into a delegate of the given type; DelegateFactory.Init sets it.</summary>
        public static Func<Type, LuaFunction, Delegate> DelegateCreator;

        #region push
        public static void Push(IntPtr L, object o)
        {
            var l = LuaState.LuaOf(L);
            if (o == null || o is UnityEngine.Object && !(UnityEngine.Object)o)
            {
                l.PushNil();
                return;
            }
            // long and ulong reach Lua as a plain integer and a double here, while tolua pushes
            // them as its int64 and uint64 userdata.
            if (o is bool) l.PushBoolean((bool)o);
            else if (o is string) l.PushString((string)o);
            else if (o is int || o is long || o is short || o is byte || o is uint || o is sbyte || o is ushort) l.PushInteger(Convert.ToInt64(o));
            else if (o is float || o is double || o is decimal || o is ulong) l.PushNumber(Convert.ToDouble(o));
            else if (o is Vector3)
            {
                var v = (Vector3)o;
                PushTable(l, "x", v.x, "y", v.y, "z", v.z);
            }
            else if (o is Vector2)
            {
                var v = (Vector2)o;
                PushTable(l, "x", v.x, "y", v.y);
            }
            else if (o is Quaternion)
            {
                var q = (Quaternion)o;
                PushTable(l, "x", q.x, "y", q.y, "z", q.z, "w", q.w);
            }
            else if (o is Color)
            {
                var c = (Color)o;
                PushTable(l, "r", c.r, "g", c.g, "b", c.b, "a", c.a);
            }
            else if (o is LuaBaseRef) ((LuaBaseRef)o).PushRef(l);
            else if (o is LuaCSFunction) LuaState.PushFunction(l, (LuaCSFunction)o);
            else LuaState.Get(L).PushObject(l, o);
        }

        static void PushTable(Lua l, params object[] fields)
        {
            // These tables get no metatable, so the Lua-side methods and operators of Vector2,
            // Vector3, Quaternion and Color are missing on them; tolua gives each such table the
            // metatable of its Lua class.
            l.CreateTable(0, fields.Length / 2);
            for (int i = 0; i < fields.Length; i += 2)
            {
                l.PushNumber((float)fields[i + 1]);
                l.SetField(-2, (string)fields[i]);
            }
        }

        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }
        public static void PushLayerMask(IntPtr L, LayerMask mask) { LuaState.LuaOf(L).PushInteger(mask.value); }
        public static LayerMask ToLayerMask(IntPtr L, int pos) { return (int)LuaState.LuaOf(L).ToNumber(pos); }
        public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, o); }
        public static void PushObject(IntPtr L, object o) { Push(L, o); }

        /// <summary>Writes a changed struct back into the userdata at pos, as its setter leaves it.</summary>
        public static void SetBack(IntPtr L, int pos, object o)
        {
            var state = LuaState.Get(L);
            int slot = state.SlotOf(LuaState.LuaOf(L), pos);
            if (slot >= 0) state.SetObject(slot, o);
        }
        #endregion

        #region read
        /// <summary>The C# object of a userdata; any other value as ToVarObject gives it.</summary>
        public static object ToObject(IntPtr L, int pos) { return ToVarObject(L, pos); }

        public static object ToVarObject(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            var state = LuaState.Get(L);
            pos = l.AbsIndex(pos);
            switch (l.Type(pos))
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                // A table always comes back as a LuaTable here, while tolua turns a table that
                // carries the Vector3, Quaternion, Color or a similar metatable back into that
                // struct.
                case LuaType.Table: return new LuaTable(state, L, pos);
                case LuaType.Function: return new LuaFunction(state, L, pos);
                case LuaType.UserData:
                    int slot = state.SlotOf(l, pos);
                    return slot >= 0 ? state.GetObject(slot) : null;
            }
            return null;
        }

        /// <summary>The value at pos as a t; throws a LuaException naming both types when it is not one.</summary>
        public static object ToType(IntPtr L, int pos, Type t)
        {
            var l = LuaState.LuaOf(L);
            pos = l.AbsIndex(pos);
            var type = l.Type(pos);
            if (type == LuaType.Nil || type == LuaType.None) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(Vector3)) return ToVector3(L, pos);
            if (t == typeof(Vector2)) return ToVector2(L, pos);
            if (t == typeof(Quaternion)) return ToQuaternion(L, pos);
            if (t == typeof(Color)) return ToColor(L, pos);
            if (typeof(Delegate).IsAssignableFrom(t) && type == LuaType.Function)
                return DelegateCreator(t, new LuaFunction(LuaState.Get(L), L, pos));
            if (t.IsArray && type == LuaType.Table) return CheckArray(L, pos, t.GetElementType());
            object o = ToVarObject(L, pos);
            if (t.IsInstanceOfType(o)) return o;
            if (t.IsEnum && o is double) return Enum.ToObject(t, (int)(double)o);
            if (t.IsPrimitive && o is double) return Convert.ChangeType(o, t);
            throw new LuaException(string.Format("expected {0}, got {1}", LuaMisc.GetTypeName(t), TypeName(L, pos)));
        }

        static string TypeName(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            if (l.Type(pos) != LuaType.UserData) return l.TypeName(l.Type(pos));
            var o = ToVarObject(L, pos);
            return o == null ? "userdata" : LuaMisc.GetTypeName(o.GetType());
        }

        static float Field(Lua l, int pos, string name)
        {
            l.GetField(pos, name);
            float f = (float)l.ToNumber(-1);
            l.Pop(1);
            return f;
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            pos = l.AbsIndex(pos);
            if (l.Type(pos) != LuaType.Table) return Vector3.zero;
            return new Vector3(Field(l, pos, "x"), Field(l, pos, "y"), Field(l, pos, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            pos = l.AbsIndex(pos);
            return l.Type(pos) == LuaType.Table ? new Vector2(Field(l, pos, "x"), Field(l, pos, "y")) : Vector2.zero;
        }

        public static Quaternion ToQuaternion(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            pos = l.AbsIndex(pos);
            if (l.Type(pos) != LuaType.Table) return Quaternion.identity;
            return new Quaternion(Field(l, pos, "x"), Field(l, pos, "y"), Field(l, pos, "z"), Field(l, pos, "w"));
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            pos = l.AbsIndex(pos);
            if (l.Type(pos) != LuaType.Table) return Color.clear;
            return new Color(Field(l, pos, "r"), Field(l, pos, "g"), Field(l, pos, "b"), Field(l, pos, "a"));
        }

        public static string ToString(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            return l.Type(pos) == LuaType.String || l.Type(pos) == LuaType.Number ? l.ToString(pos, false) : null;
        }
        #endregion

        #region checks
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaState.LuaOf(L).GetTop();
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static object CheckObject(IntPtr L, int pos, Type t) { return ToType(L, pos, t); }
        public static object CheckObject<T>(IntPtr L, int pos) { return ToType(L, pos, typeof(T)); }

        public static string CheckString(IntPtr L, int pos)
        {
            var l = LuaState.LuaOf(L);
            var type = l.Type(pos);
            if (type == LuaType.Nil || type == LuaType.None) return null;
            if (type == LuaType.String || type == LuaType.Number) return l.ToString(pos, false);
            throw new LuaException(string.Format("expected string, got {0}", TypeName(L, pos)));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) { return (LuaFunction)ToType(L, pos, typeof(LuaFunction)); }
        public static LuaTable CheckLuaTable(IntPtr L, int pos) { return (LuaTable)ToType(L, pos, typeof(LuaTable)); }
        public static Type CheckMonoType(IntPtr L, int pos) { return (Type)ToType(L, pos, typeof(Type)); }

        public static Delegate CheckDelegate<T>(IntPtr L, int pos) { return (Delegate)ToType(L, pos, typeof(T)); }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos) { return (T[])ToType(L, pos, typeof(T[])); }
        public static T[] CheckStructArray<T>(IntPtr L, int pos) where T : struct { return (T[])ToType(L, pos, typeof(T[])); }

        /// <summary>A Lua sequence as a C# array; each element checked as the element type.</summary>
        static Array CheckArray(IntPtr L, int pos, Type elementType)
        {
            var l = LuaState.LuaOf(L);
            int n = (int)l.RawLen(pos);
            var array = Array.CreateInstance(elementType, n);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(pos, i + 1);
                try { array.SetValue(ToType(L, -1, elementType), i); }
                finally { l.Pop(1); }
            }
            return array;
        }
        #endregion

        #region metamethods
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            var o = ToObject(L, 1);
            LuaState.LuaOf(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int op_Equality(IntPtr L)
        {
            LuaState.LuaOf(L).PushBoolean(Equals(ToObject(L, 1), ToObject(L, 2)));
            return 1;
        }

        /// <summary>Arrays are indexed from 0, as in C#, and have Length.</summary>
        internal static void AddArrayMembers(Lua l)
        {
            LuaState.PushFunction(l, ArrayIndex);
            l.SetField(-2, "__index");
            LuaState.PushFunction(l, ArrayNewIndex);
            l.SetField(-2, "__newindex");
            LuaState.PushFunction(l, ArrayLength);
            l.SetField(-2, "__len");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArrayIndex(IntPtr L)
        {
            var array = (Array)ToObject(L, 1);
            var l = LuaState.LuaOf(L);
            if (l.Type(2) == LuaType.Number) Push(L, array.GetValue((int)l.ToNumber(2)));
            else if (l.ToString(2, false) == "Length") l.PushInteger(array.Length);
            else throw new LuaException("field or property " + l.ToString(2, false) + " does not exist");
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArrayNewIndex(IntPtr L)
        {
            var array = (Array)ToObject(L, 1);
            var l = LuaState.LuaOf(L);
            array.SetValue(ToType(L, 3, array.GetType().GetElementType()), (int)l.ToNumber(2));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArrayLength(IntPtr L)
        {
            LuaState.LuaOf(L).PushInteger(((Array)ToObject(L, 1)).Length);
            return 1;
        }
        #endregion
    }
}
