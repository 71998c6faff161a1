// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: a C# handle on a Lua table. Field reads
// and writes honour metatables and run protected; calls into the table's functions throw LuaException on a
// Lua error. Cast<T> turns the table into an implementation of the interface T (DispatchProxy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }

        public object this[string key]
        {
            get
            {
                Main();
                return luaState.GetField(this, key);
            }
            set
            {
                Main();
                luaState.SetField(this, key, value, false);
            }
        }

        public int Length
        {
            get
            {
                Lua l = Main();
                PushRef(l);
                int n = l.RawLen(-1);
                l.Pop(1);
                return n;
            }
        }

        public LuaFunction GetLuaFunction(string name)
        {
            Lua l = Main();
            int err = luaState.BeginCall();
            try
            {
                luaState.PushField(err, this, name);
                return l.Type(-1) == LuaType.Function ? (LuaFunction)ToLua.ToVar(l, -1) : null;
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        // The field as a string; numbers with no fractional part print as integers ("4"); nil gives null.
        public string GetStringField(string name)
        {
            Lua l = Main();
            int err = luaState.BeginCall();
            try
            {
                luaState.PushField(err, this, name);
                switch (l.Type(-1))
                {
                    case LuaType.Number:
                        double d = l.ToNumber(-1);
                        if (!l.IsInteger(-1) && Math.Floor(d) == d && Math.Abs(d) < 9.2e18)
                        {
                            return ((long)d).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        return ToLua.ToStr(l, -1);
                    case LuaType.Boolean:
                        return l.ToBoolean(-1) ? "true" : "false";
                    default:
                        return ToLua.ToStr(l, -1);
                }
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public T GetTable<T>(string key)
        {
            Lua l = Main();
            int err = luaState.BeginCall();
            try
            {
                luaState.PushField(err, this, key);
                return (T)ToLua.ToType(l, -1, typeof(T));
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public void AddTable(string key)
        {
            Main();
            luaState.SetField(this, key, null, true);
        }

        public void SetTable<T>(string key, T value)
        {
            Main();
            luaState.SetField(this, key, value, false);
        }

        // Every key and value of the table (converted as by ToLua.ToObject): the sequence 1..n first, in
        // order, then the other keys.
        public List<DictionaryEntry> ToDictTable()
        {
            Lua l = Main();
            PushRef(l);
            int t = l.GetTop();
            int n = l.RawLen(t);
            DictionaryEntry[] seq = new DictionaryEntry[n];
            bool[] filled = new bool[n];
            List<DictionaryEntry> rest = new List<DictionaryEntry>();
            l.PushNil();
            while (l.Next(t))
            {
                DictionaryEntry e = new DictionaryEntry(ToLua.ToVar(l, -2), ToLua.ToVar(l, -1));
                long k = l.IsInteger(-2) ? l.ToInteger(-2) : 0;
                if (k >= 1 && k <= n)
                {
                    seq[k - 1] = e;
                    filled[k - 1] = true;
                }
                else
                {
                    rest.Add(e);
                }
                l.Pop(1);
            }
            l.Pop(1);
            List<DictionaryEntry> all = new List<DictionaryEntry>(n + rest.Count);
            for (int i = 0; i < n; i++)
            {
                if (filled[i])
                {
                    all.Add(seq[i]);
                }
            }
            all.AddRange(rest);
            return all;
        }

        public void Call<T1>(string func, T1 a1)
        {
            int err = BeginFunction(func);
            try
            {
                StackTraits<T1>.Push(luaState.lua.Handle, a1);
                luaState.Invoke(err, 1, 0);
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public void Call<T1, T2>(string func, T1 a1, T2 a2)
        {
            int err = BeginFunction(func);
            try
            {
                StackTraits<T1>.Push(luaState.lua.Handle, a1);
                StackTraits<T2>.Push(luaState.lua.Handle, a2);
                luaState.Invoke(err, 2, 0);
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public void Call<T1, T2, T3>(string func, T1 a1, T2 a2, T3 a3)
        {
            int err = BeginFunction(func);
            try
            {
                StackTraits<T1>.Push(luaState.lua.Handle, a1);
                StackTraits<T2>.Push(luaState.lua.Handle, a2);
                StackTraits<T3>.Push(luaState.lua.Handle, a3);
                luaState.Invoke(err, 3, 0);
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public R Invoke<T1, R>(string func, T1 a1)
        {
            int err = BeginFunction(func);
            try
            {
                StackTraits<T1>.Push(luaState.lua.Handle, a1);
                luaState.Invoke(err, 1, 1);
                return (R)ToLua.ToType(luaState.lua, -1, typeof(R));
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public T Cast<T>()
        {
            return (T)CastTo(typeof(T), this);
        }

        internal static object CastTo(Type iface, LuaTable table)
        {
            if (!iface.IsInterface)
            {
                throw new LuaException("LuaTable.Cast needs an interface type, not " + LuaMisc.GetTypeName(iface));
            }
            object proxy = DispatchProxy.Create(iface, typeof(LuaTableProxy));
            ((LuaTableProxy)proxy).table = table;
            return proxy;
        }

        // Pushes the handler and the function field func; throws when the field is not a function.
        private int BeginFunction(string func)
        {
            Lua l = Main();
            int err = luaState.BeginCall();
            try
            {
                luaState.PushField(err, this, func);
                if (l.Type(-1) != LuaType.Function)
                {
                    throw new LuaException(string.Format("LuaTable has no function {0} (got {1})", func, ToLua.Describe(l, -1)));
                }
            }
            catch
            {
                luaState.EndCall(err);
                throw;
            }
            return err;
        }

        // A call through the interface: property getters read the field (calling it with self when it is
        // a function), setters write it, methods call table:name(args); extra results fill out/ref args.
        internal object ProxyCall(MethodInfo m, object[] args)
        {
            Lua l = Main();
            ParameterInfo[] ps = m.GetParameters();
            bool getter = m.IsSpecialName && m.Name.StartsWith("get_", StringComparison.Ordinal) && ps.Length == 0;
            if (m.IsSpecialName && m.Name.StartsWith("set_", StringComparison.Ordinal) && ps.Length == 1)
            {
                luaState.SetField(this, m.Name.Substring(4), args[0], false);
                return null;
            }
            int err = luaState.BeginCall();
            try
            {
                luaState.PushField(err, this, getter ? m.Name.Substring(4) : m.Name);
                if (l.Type(-1) != LuaType.Function)
                {
                    if (getter)
                    {
                        return ToLua.ToType(l, -1, m.ReturnType);
                    }
                    throw new LuaException(string.Format("LuaTable has no function {0} (got {1})", m.Name, ToLua.Describe(l, -1)));
                }
                PushRef(l);
                int nargs = 1;
                for (int i = 0; i < ps.Length; i++)
                {
                    if (!ps[i].IsOut)
                    {
                        ToLua.PushVar(l, args[i]);
                        nargs++;
                    }
                }
                luaState.Invoke(err, nargs, LuaState.MultRet);
                int k = err + 1;
                int top = l.GetTop();
                object result = null;
                if (m.ReturnType != typeof(void))
                {
                    result = Result(l, k++, top, m.ReturnType);
                }
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].ParameterType.IsByRef)
                    {
                        args[i] = Result(l, k++, top, ps[i].ParameterType.GetElementType());
                    }
                }
                return result;
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        private static object Result(Lua l, int idx, int top, Type t)
        {
            if (idx <= top)
            {
                return ToLua.ToType(l, idx, t);
            }
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
    }

    internal class LuaTableProxy : DispatchProxy
    {
        internal LuaTable table;

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            return table.ProxyCall(targetMethod, args);
        }
    }
}
