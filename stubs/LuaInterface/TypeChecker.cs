// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: overload resolution by the Lua types of
// the arguments, as the wraps ask for it (TypeChecker.CheckTypes<...>(L, firstIndex)).
using System;
using UnityEngine;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    /// <summary>
    /// CheckTypes tests consecutive stack slots from pos, one type argument each, and stops at the
    /// first mismatch. CheckType goes by Lua type, except that a table counts as a vector only with
    /// numeric x and y fields, and as a color only with numeric r, g and b fields. Nil passes for a
    /// nullable number or boolean but never for a plain one.
    /// </summary>
    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1) && TypeTraits<T3>.Check(L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1) && TypeTraits<T3>.Check(L, pos + 2) && TypeTraits<T4>.Check(L, pos + 3);
        }

        // A function, nil, or a userdata holding a delegate of type t.
        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            Lua l = LuaState.LuaOf(L);
            LuaType lt = l.Type(pos);
            return lt == LuaType.Function || lt == LuaType.Nil || IsInstance(l, pos, t);
        }

        internal static bool CheckType(Type t, IntPtr L, int pos)
        {
            Lua l = LuaState.LuaOf(L);
            LuaType lt = l.Type(pos);
            if (t == typeof(object))
            {
                return lt != LuaType.None;
            }
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            bool nil = lt == LuaType.Nil;
            TypeCode code = Type.GetTypeCode(u);
            if (code >= TypeCode.Char && code <= TypeCode.Decimal)
            {
                return lt == LuaType.Number || (nil && u != t);
            }
            if (u == typeof(bool))
            {
                return lt == LuaType.Boolean || (nil && u != t);
            }
            if (u == typeof(string) || u == typeof(byte[]))
            {
                return lt == LuaType.String || nil;
            }
            if (u == typeof(LuaTable))
            {
                return lt == LuaType.Table || nil;
            }
            if (u == typeof(LuaFunction))
            {
                return lt == LuaType.Function || nil;
            }
            if (u == typeof(Vector3) || u == typeof(Vector2))
            {
                return lt == LuaType.Table && HasNumbers(l, pos, "x", "y");
            }
            if (u == typeof(Color))
            {
                return lt == LuaType.Table && HasNumbers(l, pos, "r", "g", "b");
            }
            if (u == typeof(Type))
            {
                return nil || IsInstance(l, pos, u) || (lt == LuaType.Table && LuaState.StateOf(l).ClassType(l, pos) != null);
            }
            if (typeof(Delegate).IsAssignableFrom(u))
            {
                return CheckDelegateType(u, L, pos);
            }
            if (lt == LuaType.Table)
            {
                return u.IsInterface || u.IsArray;
            }
            return (nil && !u.IsValueType) || IsInstance(l, pos, u);
        }

        // A table stands for a vector or a color only when it has these numeric fields.
        private static bool HasNumbers(Lua l, int pos, params string[] keys)
        {
            foreach (string key in keys)
            {
                bool number = l.GetField(pos, key) == LuaType.Number;
                l.Pop(1);
                if (!number)
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsInstance(Lua l, int pos, Type t)
        {
            if (l.Type(pos) != LuaType.UserData)
            {
                return false;
            }
            object o = LuaState.StateOf(l).GetObject(l, pos);
            return o != null && t.IsInstanceOfType(o);
        }
    }
}
