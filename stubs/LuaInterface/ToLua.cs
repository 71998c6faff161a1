// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: marshalling between Lua values and C#
// values. nil <-> null; booleans; numbers (integral C# types and enums as Lua integers); strings (UTF-8);
// byte[] <-> Lua string (binary safe); other arrays -> 1-based tables; Vector2/Vector3/Color <-> plain
// tables {x,y[,z]} / {r,g,b,a}; LuaTable/LuaFunction <-> the value they reference; every other object ->
// a userdata with the metatable of its (nearest registered) type. The Check* helpers throw on a bad value;
// the calling wrap turns the exception into a Lua error.
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using UnityEngine;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;
using LuaRegistry = KeraLua.LuaRegistry;

namespace LuaInterface
{
    /// <summary>
    /// Converts between values on a KeraLua stack and C# objects for the wrap classes. Most public
    /// members resolve the raw state pointer with LuaState.LuaOf and hand on to PushVar, ToVar or
    /// CheckVar, so the conversion rules live in those three. PushVar tests enums first, then
    /// primitive type codes, then byte arrays, references, vectors, colors, delegates, arrays and
    /// dictionaries, and anything left goes to the owning LuaState as userdata. CheckVar makes its
    /// index absolute first, because Field and the array loop push values and would otherwise shift
    /// a negative index. The Check helpers throw LuaException with a bad-argument message, while
    /// ToVar gives null for a Lua type it does not handle.
    /// </summary>
    public static class ToLua
    {
        // ---- Public API used by the wraps ----

        public static int op_ToString(IntPtr L)
        {
            Lua l = LuaState.LuaOf(L);
            object o = ToVar(l, 1);
            PushStr(l, o == null ? "nil" : o.ToString());
            return 1;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaState.LuaOf(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes {0} arguments (expected {1})", n, count));
            }
        }

        public static string CheckString(IntPtr L, int idx)
        {
            return (string)CheckVar(LuaState.LuaOf(L), idx, typeof(string));
        }

        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            return CheckVar(LuaState.LuaOf(L), idx, t);
        }

        public static T CheckObject<T>(IntPtr L, int idx)
        {
            return (T)CheckVar(LuaState.LuaOf(L), idx, typeof(T));
        }

        public static object ToObject(IntPtr L, int idx)
        {
            return ToVar(LuaState.LuaOf(L), idx);
        }

        public static object ToVarObject(IntPtr L, int idx)
        {
            return ToVar(LuaState.LuaOf(L), idx);
        }

        public static string ToString(IntPtr L, int idx)
        {
            return ToStr(LuaState.LuaOf(L), idx);
        }

        public static byte[] CheckByteBuffer(IntPtr L, int idx)
        {
            return (byte[])CheckVar(LuaState.LuaOf(L), idx, typeof(byte[]));
        }

        public static Type CheckMonoType(IntPtr L, int idx)
        {
            return (Type)CheckVar(LuaState.LuaOf(L), idx, typeof(Type));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            return (LuaFunction)CheckVar(LuaState.LuaOf(L), idx, typeof(LuaFunction));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int idx)
        {
            return (LuaTable)CheckVar(LuaState.LuaOf(L), idx, typeof(LuaTable));
        }

        public static LuaTable ToLuaTable(IntPtr L, int idx)
        {
            Lua l = LuaState.LuaOf(L);
            return l.Type(idx) == LuaType.Table ? (LuaTable)ToVar(l, idx) : null;
        }

        public static T CheckDelegate<T>(IntPtr L, int idx)
        {
            Lua l = LuaState.LuaOf(L);
            if (l.Type(idx) == LuaType.Function)
            {
                return (T)(object)DelegateTraits<T>.Create((LuaFunction)ToVar(l, idx));
            }
            return (T)CheckVar(l, idx, typeof(T));
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int idx)
        {
            return (T[])CheckVar(LuaState.LuaOf(L), idx, typeof(T[]));
        }

        public static T[] CheckStructArray<T>(IntPtr L, int idx)
        {
            return (T[])CheckVar(LuaState.LuaOf(L), idx, typeof(T[]));
        }

        public static string[] CheckStringArray(IntPtr L, int idx)
        {
            return (string[])CheckVar(LuaState.LuaOf(L), idx, typeof(string[]));
        }

        public static Vector3 ToVector3(IntPtr L, int idx)
        {
            return (Vector3)CheckVar(LuaState.LuaOf(L), idx, typeof(Vector3));
        }

        public static Color ToColor(IntPtr L, int idx)
        {
            return (Color)CheckVar(LuaState.LuaOf(L), idx, typeof(Color));
        }

        public static void Push(IntPtr L, Delegate d)
        {
            PushVar(LuaState.LuaOf(L), d);
        }

        public static void Push(IntPtr L, Array a)
        {
            PushVar(LuaState.LuaOf(L), a);
        }

        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            PushVar(LuaState.LuaOf(L), o);
        }

        public static void Push(IntPtr L, Enum e)
        {
            PushVar(LuaState.LuaOf(L), e);
        }

        public static void Push(IntPtr L, object o)
        {
            PushVar(LuaState.LuaOf(L), o);
        }

        public static void Push(IntPtr L, Color c)
        {
            PushVar(LuaState.LuaOf(L), c);
        }

        public static void Push(IntPtr L, Vector3 v)
        {
            PushVar(LuaState.LuaOf(L), v);
        }

        public static void Push(IntPtr L, LuaBaseRef r)
        {
            PushVar(LuaState.LuaOf(L), r);
        }

        public static void PushObject(IntPtr L, object o)
        {
            PushVar(LuaState.LuaOf(L), o);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            PushVar(LuaState.LuaOf(L), o);
        }

        // ---- Core conversions ----

        internal static void PushStr(Lua l, string s)
        {
            if (s == null)
            {
                l.PushNil();
            }
            else
            {
                l.PushBuffer(Encoding.UTF8.GetBytes(s));
            }
        }

        internal static void PushVar(Lua l, object o)
        {
            if (o == null)
            {
                l.PushNil();
                return;
            }
            if (o is Enum)
            {
                l.PushInteger(Convert.ToInt64(o, CultureInfo.InvariantCulture));
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean:
                    l.PushBoolean((bool)o);
                    return;
                case TypeCode.String:
                    PushStr(l, (string)o);
                    return;
                case TypeCode.Char:
                    l.PushInteger((char)o);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    l.PushInteger(Convert.ToInt64(o, CultureInfo.InvariantCulture));
                    return;
                case TypeCode.UInt64:
                    l.PushInteger(unchecked((long)(ulong)o));
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    l.PushNumber(Convert.ToDouble(o, CultureInfo.InvariantCulture));
                    return;
            }
            if (o is byte[])
            {
                l.PushBuffer((byte[])o);
            }
            else if (o is LuaBaseRef)
            {
                ((LuaBaseRef)o).PushRef(l);
            }
            else if (o is Vector3)
            {
                Vector3 v = (Vector3)o;
                PushNumbers(l, "x", v.x, "y", v.y, "z", v.z, null, 0);
            }
            else if (o is Vector2)
            {
                Vector2 v = (Vector2)o;
                PushNumbers(l, "x", v.x, "y", v.y, null, 0, null, 0);
            }
            else if (o is Color)
            {
                Color c = (Color)o;
                PushNumbers(l, "r", c.r, "g", c.g, "b", c.b, "a", c.a);
            }
            else if (o is Delegate)
            {
                Delegate d = (Delegate)o;
                LuaDelegate ld = d.Target as LuaDelegate;
                if (ld != null && d.HasSingleTarget && (object)ld.func != null && ld.func.IsAlive && (object)ld.self == null)
                {
                    ld.func.PushRef(l);
                }
                else
                {
                    LuaState.StateOf(l).PushObject(l, o);
                }
            }
            else if (o is Array)
            {
                Array a = (Array)o;
                l.CreateTable(a.Length, 0);
                int i = 0;
                foreach (object e in a)
                {
                    PushVar(l, e);
                    l.RawSetInteger(-2, ++i);
                }
            }
            else if (o is IDictionary)
            {
                l.CreateTable(0, ((IDictionary)o).Count);
                foreach (DictionaryEntry e in (IDictionary)o)
                {
                    PushVar(l, e.Key);
                    PushVar(l, e.Value);
                    l.RawSet(-3);
                }
            }
            else if (o is UnityEngine.Object && (UnityEngine.Object)o == null)
            {
                l.PushNil();
            }
            else
            {
                LuaState.StateOf(l).PushObject(l, o);
            }
        }

        private static void PushNumbers(Lua l, string k1, float v1, string k2, float v2, string k3, float v3, string k4, float v4)
        {
            l.CreateTable(0, 4);
            string[] keys = { k1, k2, k3, k4 };
            float[] values = { v1, v2, v3, v4 };
            for (int i = 0; i < keys.Length && keys[i] != null; i++)
            {
                PushStr(l, keys[i]);
                l.PushNumber(values[i]);
                l.RawSet(-3);
            }
        }

        internal static string ToStr(Lua l, int idx)
        {
            switch (l.Type(idx))
            {
                case LuaType.String:
                    return Encoding.UTF8.GetString(l.ToBuffer(idx, false));
                case LuaType.Number:
                    return l.IsInteger(idx) ? l.ToInteger(idx).ToString(CultureInfo.InvariantCulture) : l.ToNumber(idx).ToString(CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }

        // Any Lua value as a C# object: userdata -> object, integer -> long, float -> double, string,
        // bool, table -> LuaTable, function -> LuaFunction, anything else -> null.
        internal static object ToVar(Lua l, int idx)
        {
            switch (l.Type(idx))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(idx);
                case LuaType.Number:
                    return l.IsInteger(idx) ? (object)l.ToInteger(idx) : l.ToNumber(idx);
                case LuaType.String:
                    return ToStr(l, idx);
                case LuaType.Table:
                    l.PushCopy(idx);
                    return new LuaTable(l.Ref(LuaRegistry.Index), LuaState.StateOf(l));
                case LuaType.Function:
                    l.PushCopy(idx);
                    return new LuaFunction(l.Ref(LuaRegistry.Index), LuaState.StateOf(l));
                case LuaType.UserData:
                    return LuaState.StateOf(l).GetObject(l, idx);
                default:
                    return null;
            }
        }

        // The Lua value at idx converted to t; nil gives the default of t.
        internal static object ToType(Lua l, int idx, Type t)
        {
            if (t == typeof(void))
            {
                return null;
            }
            LuaType lt = l.Type(idx);
            if ((lt == LuaType.Nil || lt == LuaType.None) && t.IsValueType)
            {
                return Activator.CreateInstance(t);
            }
            return CheckVar(l, idx, t);
        }

        // The Lua value at idx converted to t, or an exception naming the expected and the actual type.
        internal static object CheckVar(Lua l, int idx, Type t)
        {
            idx = l.AbsIndex(idx);
            LuaType lt = l.Type(idx);
            if (t == typeof(object))
            {
                return ToVar(l, idx);
            }
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                if (!t.IsValueType || u != t)
                {
                    return null;
                }
                throw Bad(l, idx, t);
            }
            if (lt == LuaType.UserData)
            {
                object o = LuaState.StateOf(l).GetObject(l, idx);
                if (o != null && u.IsInstanceOfType(o))
                {
                    return o;
                }
                throw Bad(l, idx, t);
            }
            TypeCode code = Type.GetTypeCode(u);
            if (lt == LuaType.Number && code >= TypeCode.Char && code <= TypeCode.Decimal)
            {
                if (code >= TypeCode.Single)
                {
                    return Convert.ChangeType(l.ToNumber(idx), u, CultureInfo.InvariantCulture);
                }
                long n = l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx);
                if (u.IsEnum)
                {
                    return Enum.ToObject(u, n);
                }
                return code == TypeCode.Char ? (object)(char)n : Convert.ChangeType(n, u, CultureInfo.InvariantCulture);
            }
            if (u == typeof(string) && (lt == LuaType.String || lt == LuaType.Number))
            {
                return ToStr(l, idx);
            }
            if (u == typeof(bool) && lt == LuaType.Boolean)
            {
                return l.ToBoolean(idx);
            }
            if (u == typeof(byte[]) && lt == LuaType.String)
            {
                return l.ToBuffer(idx, false);
            }
            if (lt == LuaType.Function && (u == typeof(LuaFunction) || u == typeof(LuaBaseRef)))
            {
                return ToVar(l, idx);
            }
            if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(u))
            {
                return DelegateTraits.Create(u, (LuaFunction)ToVar(l, idx), null, false);
            }
            if (lt == LuaType.Table)
            {
                if (u == typeof(LuaTable) || u == typeof(LuaBaseRef))
                {
                    return ToVar(l, idx);
                }
                if (u == typeof(Vector3))
                {
                    return new Vector3(Field(l, idx, "x", 0f), Field(l, idx, "y", 0f), Field(l, idx, "z", 0f));
                }
                if (u == typeof(Vector2))
                {
                    return new Vector2(Field(l, idx, "x", 0f), Field(l, idx, "y", 0f));
                }
                if (u == typeof(Color))
                {
                    return new Color(Field(l, idx, "r", 0f), Field(l, idx, "g", 0f), Field(l, idx, "b", 0f), Field(l, idx, "a", 1f));
                }
                if (u == typeof(Type))
                {
                    Type ct = LuaState.StateOf(l).ClassType(l, idx);
                    if (ct != null)
                    {
                        return ct;
                    }
                }
                if (u.IsInterface)
                {
                    return LuaTable.CastTo(u, (LuaTable)ToVar(l, idx));
                }
                if (u.IsArray && u.GetArrayRank() == 1)
                {
                    Type et = u.GetElementType();
                    Array a = Array.CreateInstance(et, l.RawLen(idx));
                    for (int i = 0; i < a.Length; i++)
                    {
                        l.RawGetInteger(idx, i + 1);
                        a.SetValue(ToType(l, -1, et), i);
                        l.Pop(1);
                    }
                    return a;
                }
            }
            throw Bad(l, idx, t);
        }

        private static float Field(Lua l, int idx, string key, float def)
        {
            PushStr(l, key);
            l.RawGet(idx);
            float v = l.Type(-1) == LuaType.Number ? (float)l.ToNumber(-1) : def;
            l.Pop(1);
            return v;
        }

        private static LuaException Bad(Lua l, int idx, Type t)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, LuaMisc.GetTypeName(t), Describe(l, idx)));
        }

        internal static string Describe(Lua l, int idx)
        {
            LuaType lt = l.Type(idx);
            if (lt == LuaType.UserData)
            {
                object o = LuaState.StateOf(l).GetObject(l, idx);
                if (o != null)
                {
                    return LuaMisc.GetTypeName(o.GetType());
                }
            }
            return lt == LuaType.None ? "no value" : l.TypeName(lt);
        }
    }
}
