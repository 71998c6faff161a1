// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: the Lua state, class registration,
// the table of C# objects held by Lua, the delegate cache and the plumbing of calls between C# and Lua.
// A Lua error never unwinds through a managed frame: C# enters Lua only through lua_pcall, and C# functions
// called from Lua report errors by return value (see LuaRuntime).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Lua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaStatus = KeraLua.LuaStatus;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        internal const int MultRet = -1;
        private const long UserdataMagic = 0x5F4C7561434F424AL;
        private const int UserdataSize = 16;

        private static readonly ConcurrentDictionary<IntPtr, LuaState> s_States = new ConcurrentDictionary<IntPtr, LuaState>();
        [ThreadStatic] private static IntPtr s_CachedPtr;
        [ThreadStatic] private static Lua s_CachedLua;
        [ThreadStatic] private static IntPtr s_CachedMain;
        [ThreadStatic] private static LuaState s_CachedState;
        [ThreadStatic] internal static IntPtr s_Closing;

        internal readonly Lua lua;
        private readonly IntPtr m_Main;
        private volatile bool m_Disposed;
        private int m_Depth;
        private readonly int m_Runtime;
        private readonly int m_Traceback;
        private readonly int m_Get;
        private readonly int m_Set;
        private readonly int m_ObjectCache;
        private readonly int m_PlainMeta;
        private readonly int m_Types;

        private readonly List<object> m_Objects = new List<object>();
        private readonly Stack<int> m_FreeHandles = new Stack<int>();
        private readonly Dictionary<object, int> m_Handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        private readonly Dictionary<Type, ClassInfo> m_Classes = new Dictionary<Type, ClassInfo>();
        private readonly Dictionary<Type, int> m_MetaCache = new Dictionary<Type, int>();
        private ClassInfo m_Current;

        private readonly Dictionary<DelegateKey, WeakReference<LuaDelegate>> m_Delegates = new Dictionary<DelegateKey, WeakReference<LuaDelegate>>();
        private int m_PurgeAt = 64;
        private readonly List<LuaBaseRef> m_Delayed = new List<LuaBaseRef>();
        private readonly ConcurrentQueue<int> m_LostRefs = new ConcurrentQueue<int>();

        private class ClassInfo
        {
            public Type type;
            public Type baseType;
            public int record;
            public int meta;
        }

        private struct DelegateKey : IEquatable<DelegateKey>
        {
            public LuaFunction func;
            public LuaTable self;

            public bool Equals(DelegateKey other)
            {
                return func == other.func && self == other.self;
            }

            public override bool Equals(object obj)
            {
                return obj is DelegateKey && Equals((DelegateKey)obj);
            }

            public override int GetHashCode()
            {
                return func.GetHashCode() ^ ((object)self == null ? 0 : self.GetHashCode() * 31);
            }
        }

        public LuaState()
        {
            lua = new Lua(true);
            m_Main = lua.Handle;
            s_States[m_Main] = this;

            byte[] code = Encoding.UTF8.GetBytes(LuaRuntime.Bootstrap);
            LuaStatus status = lua.LoadBuffer(code, "=LuaInterface");
            if (status == LuaStatus.OK)
            {
                lua.PushLightUserData(LuaRuntime.ErrorTag);
                lua.PushCFunction(LuaRuntime.CollectFunction);
                LuaRuntime.PushRaw(lua, ToLua.op_ToString);
                status = lua.PCall(3, 1, 0);
            }
            if (status != LuaStatus.OK)
            {
                string msg = ToLua.ToStr(lua, -1);
                Dispose();
                throw new LuaException("Lua runtime bootstrap failed: " + msg);
            }
            m_Runtime = lua.Ref(LuaRegistry.Index);
            m_Traceback = RefRuntimeField("traceback");
            m_Get = RefRuntimeField("get");
            m_Set = RefRuntimeField("set");
            m_ObjectCache = RefRuntimeField("objcache");
            m_PlainMeta = RefRuntimeField("plain");
            m_Types = RefRuntimeField("types");
        }

        internal bool IsDisposed
        {
            get { return m_Disposed; }
        }

        public void Dispose()
        {
            if (m_Disposed)
            {
                return;
            }
            m_Disposed = true;
            s_Closing = m_Main;
            try
            {
                lua.Close();
            }
            finally
            {
                s_Closing = IntPtr.Zero;
            }
            LuaState removed;
            s_States.TryRemove(m_Main, out removed);
            s_CachedPtr = IntPtr.Zero;
            s_CachedLua = null;
            s_CachedMain = IntPtr.Zero;
            s_CachedState = null;
            m_Objects.Clear();
            m_Handles.Clear();
            m_Delegates.Clear();
            m_Delayed.Clear();
        }

        // ---- Host API ----

        public void AddSearchPath(string folder)
        {
            // A relative folder is accepted and added as given here, whereas tolua's AddSearchPath
            // throws LuaException when the path is not rooted.
            string entry = folder.Replace('\\', '/').TrimEnd('/') + "/?.lua";
            lua.PushGlobalTable();
            ToLua.PushStr(lua, "package");
            lua.RawGet(-2);
            ToLua.PushStr(lua, "path");
            lua.RawGet(-2);
            string old = ToLua.ToStr(lua, -1) ?? "";
            lua.Pop(1);
            if (Array.IndexOf(old.Split(';'), entry) < 0)
            {
                ToLua.PushStr(lua, "path");
                ToLua.PushStr(lua, old.Length > 0 ? entry + ";" + old : entry);
                lua.RawSet(-3);
            }
            lua.Pop(2);
        }

        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            int err = BeginCall();
            try
            {
                LuaStatus status = lua.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName);
                if (status != LuaStatus.OK)
                {
                    throw new LuaException(ToLua.ToStr(lua, -1) ?? status.ToString());
                }
                Invoke(err, 0, 0);
            }
            finally
            {
                EndCall(err);
            }
        }

        public T Require<T>(string module)
        {
            int err = BeginCall();
            try
            {
                PushGlobal("require");
                ToLua.PushStr(lua, module);
                Invoke(err, 1, 1);
                if (lua.Type(-1) == LuaType.Boolean && typeof(T) != typeof(bool) && typeof(T) != typeof(object))
                {
                    throw new LuaException(string.Format("module {0} returned no value, {1} expected", module, LuaMisc.GetTypeName(typeof(T))));
                }
                return (T)ToLua.ToType(lua, -1, typeof(T));
            }
            finally
            {
                EndCall(err);
            }
        }

        /// <summary>
        /// The whole name is read as one raw global key, and a miss gives null without any log,
        /// whereas tolua's GetFunction resolves a dotted name through nested tables and by default
        /// logs a missing function.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            PushGlobal(name);
            LuaFunction f = lua.Type(-1) == LuaType.Function ? new LuaFunction(lua.Ref(LuaRegistry.Index), this) : null;
            if (f == null)
            {
                lua.Pop(1);
            }
            return f;
        }

        /// <summary>
        /// As with GetFunction, a dotted name is one raw global key here, and a miss is not logged,
        /// unlike tolua's GetTable, which resolves a dotted path and by default logs the miss.
        /// </summary>
        public LuaTable GetTable(string name)
        {
            PushGlobal(name);
            LuaTable t = lua.Type(-1) == LuaType.Table ? new LuaTable(lua.Ref(LuaRegistry.Index), this) : null;
            if (t == null)
            {
                lua.Pop(1);
            }
            return t;
        }

        public LuaTable NewTable()
        {
            lua.NewTable();
            return new LuaTable(lua.Ref(LuaRegistry.Index), this);
        }

        /// <summary>
        /// Both the getter and the setter treat the name as a single raw key of the global table,
        /// whereas tolua's indexer splits a dotted path and reads or writes the last part inside
        /// the named table.
        /// </summary>
        public object this[string name]
        {
            get
            {
                PushGlobal(name);
                object o = ToLua.ToVar(lua, -1);
                lua.Pop(1);
                return o;
            }
            set
            {
                lua.PushGlobalTable();
                ToLua.PushStr(lua, name);
                ToLua.PushVar(lua, value);
                lua.RawSet(-3);
                lua.Pop(1);
            }
        }

        private void PushGlobal(string name)
        {
            lua.PushGlobalTable();
            ToLua.PushStr(lua, name);
            lua.RawGet(-2);
            lua.Remove(-2);
        }

        // ---- Class registration ----

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            ClassInfo ci;
            int err = BeginCall();
            try
            {
                if (!m_Classes.TryGetValue(t, out ci))
                {
                    List<string> path = new List<string>();
                    if (!string.IsNullOrEmpty(t.Namespace))
                    {
                        path.AddRange(t.Namespace.Split('.'));
                    }
                    int at = path.Count;
                    for (Type d = t.DeclaringType; d != null; d = d.DeclaringType)
                    {
                        path.Insert(at, PlainName(d));
                    }
                    string last = name ?? PlainName(t);
                    PushRuntimeField("newclass");
                    ToLua.PushStr(lua, string.Join(".", path));
                    ToLua.PushStr(lua, last);
                    path.Add(last);
                    ToLua.PushStr(lua, string.Join(".", path));
                    ToLua.PushVar(lua, t);
                    Invoke(err, 4, 1);
                    ci = new ClassInfo();
                    ci.type = t;
                    ToLua.PushStr(lua, "mt");
                    lua.RawGet(-2);
                    ci.meta = lua.Ref(LuaRegistry.Index);
                    ci.record = lua.Ref(LuaRegistry.Index);
                    m_Classes[t] = ci;
                }
                else
                {
                    PushRuntimeField("clear");
                    lua.RawGetInteger(LuaRegistry.Index, ci.record);
                    Invoke(err, 1, 0);
                }
            }
            finally
            {
                EndCall(err);
            }
            ci.baseType = baseType;
            m_Current = ci;
        }

        public void RegFunction(string name, LuaCSFunction fn)
        {
            int err = BeginCall();
            try
            {
                PushRuntimeField("func");
                lua.RawGetInteger(LuaRegistry.Index, m_Current.record);
                ToLua.PushStr(lua, name);
                LuaRuntime.PushRaw(lua, fn);
                Invoke(err, 3, 0);
            }
            finally
            {
                EndCall(err);
            }
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            int err = BeginCall();
            try
            {
                PushRuntimeField("var");
                lua.RawGetInteger(LuaRegistry.Index, m_Current.record);
                ToLua.PushStr(lua, name);
                LuaRuntime.PushRaw(lua, get);
                LuaRuntime.PushRaw(lua, set);
                Invoke(err, 4, 0);
            }
            finally
            {
                EndCall(err);
            }
        }

        public void EndClass()
        {
            int err = BeginCall();
            try
            {
                foreach (ClassInfo ci in m_Classes.Values)
                {
                    ClassInfo baseInfo = null;
                    for (Type b = ci.baseType ?? ci.type.BaseType; b != null && baseInfo == null; b = b.BaseType)
                    {
                        if (b != ci.type)
                        {
                            m_Classes.TryGetValue(b, out baseInfo);
                        }
                    }
                    PushRuntimeField("link");
                    lua.RawGetInteger(LuaRegistry.Index, ci.record);
                    if (baseInfo != null)
                    {
                        lua.RawGetInteger(LuaRegistry.Index, baseInfo.record);
                    }
                    else
                    {
                        lua.PushNil();
                    }
                    Invoke(err, 2, 0);
                }
                PushRuntimeField("fixmeta");
                Invoke(err, 0, 0);
            }
            finally
            {
                EndCall(err);
            }
            m_MetaCache.Clear();
            m_Current = null;
        }

        private static string PlainName(Type t)
        {
            int tick = t.Name.IndexOf('`');
            return tick < 0 ? t.Name : t.Name.Substring(0, tick);
        }

        private int RefRuntimeField(string field)
        {
            PushRuntimeField(field);
            return lua.Ref(LuaRegistry.Index);
        }

        private void PushRuntimeField(string field)
        {
            lua.RawGetInteger(LuaRegistry.Index, m_Runtime);
            ToLua.PushStr(lua, field);
            lua.RawGet(-2);
            lua.Remove(-2);
        }

        // ---- Calls from C# into Lua (main thread, always protected) ----

        // Pushes the traceback handler and returns its index; the callee and its arguments go above it.
        internal int BeginCall()
        {
            if (m_Disposed)
            {
                throw new LuaException("the LuaState is disposed");
            }
            if (m_Depth == 0)
            {
                Flush();
            }
            lua.RawGetInteger(LuaRegistry.Index, m_Traceback);
            return lua.GetTop();
        }

        // Calls the function at err + 1 with the nargs values above it. On a Lua error the stack is
        // restored to below the handler and a LuaException carries the message and traceback.
        internal void Invoke(int err, int nargs, int nresults)
        {
            LuaStatus status;
            m_Depth++;
            try
            {
                status = lua.PCall(nargs, nresults, err);
            }
            finally
            {
                m_Depth--;
            }
            if (status != LuaStatus.OK)
            {
                string msg = ToLua.ToStr(lua, -1) ?? ("Lua error " + status);
                lua.SetTop(err - 1);
                throw new LuaException(msg);
            }
        }

        internal void EndCall(int err)
        {
            if (!m_Disposed)
            {
                lua.SetTop(err - 1);
            }
        }

        // Pushes t[key] (metamethods honoured, errors caught) on top of the stack.
        internal void PushField(int err, LuaBaseRef t, string key)
        {
            lua.RawGetInteger(LuaRegistry.Index, m_Get);
            t.PushRef(lua);
            ToLua.PushStr(lua, key);
            Invoke(err, 2, 1);
        }

        internal object GetField(LuaBaseRef t, string key)
        {
            int err = BeginCall();
            try
            {
                PushField(err, t, key);
                return ToLua.ToVar(lua, -1);
            }
            finally
            {
                EndCall(err);
            }
        }

        // t[key] = value, or a new empty table when newTable is set.
        internal void SetField(LuaBaseRef t, string key, object value, bool newTable)
        {
            int err = BeginCall();
            try
            {
                lua.RawGetInteger(LuaRegistry.Index, m_Set);
                t.PushRef(lua);
                ToLua.PushStr(lua, key);
                if (newTable)
                {
                    lua.NewTable();
                }
                else
                {
                    ToLua.PushVar(lua, value);
                }
                Invoke(err, 3, 0);
            }
            finally
            {
                EndCall(err);
            }
        }

        private void Flush()
        {
            int r;
            while (m_LostRefs.TryDequeue(out r))
            {
                lua.Unref(LuaRegistry.Index, r);
            }
            if (m_Delayed.Count > 0)
            {
                LuaBaseRef[] refs = m_Delayed.ToArray();
                m_Delayed.Clear();
                foreach (LuaBaseRef d in refs)
                {
                    d.Dispose();
                }
            }
        }

        internal void LostRef(int reference)
        {
            if (!m_Disposed)
            {
                m_LostRefs.Enqueue(reference);
            }
        }

        // ---- Resolving the state and the KeraLua wrapper from a thread pointer ----

        internal static Lua LuaOf(IntPtr L)
        {
            if (L == s_CachedPtr && s_CachedLua != null)
            {
                return s_CachedLua;
            }
            Lua l = Lua.FromIntPtr(L);
            if (ReferenceEquals(l.MainThread, l))
            {
                s_CachedPtr = L;
                s_CachedLua = l;
            }
            return l;
        }

        internal static LuaState StateOf(Lua l)
        {
            IntPtr main = l.MainThread.Handle;
            if (main == s_CachedMain && s_CachedState != null)
            {
                return s_CachedState;
            }
            LuaState state;
            if (!s_States.TryGetValue(main, out state))
            {
                throw new LuaException("no LuaState owns this Lua thread");
            }
            s_CachedMain = main;
            s_CachedState = state;
            return state;
        }

        internal static LuaState StateOf(IntPtr L)
        {
            return StateOf(LuaOf(L));
        }

        // ---- C# objects as userdata ----

        internal void PushObject(Lua l, object o)
        {
            l.RawGetInteger(LuaRegistry.Index, m_ObjectCache);
            int h;
            if (m_Handles.TryGetValue(o, out h))
            {
                if (l.RawGetInteger(-1, h) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            if (m_FreeHandles.Count > 0)
            {
                h = m_FreeHandles.Pop();
                m_Objects[h] = o;
            }
            else
            {
                h = m_Objects.Count;
                m_Objects.Add(o);
            }
            m_Handles[o] = h;
            IntPtr p = l.NewUserData(UserdataSize);
            Marshal.WriteInt64(p, UserdataMagic);
            Marshal.WriteInt32(p + 8, h);
            l.RawGetInteger(LuaRegistry.Index, MetaFor(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, h);
            l.Remove(-2);
        }

        internal object GetObject(Lua l, int idx)
        {
            int h = ReadHandle(l, idx);
            return h >= 0 && h < m_Objects.Count ? m_Objects[h] : null;
        }

        internal static int ReadHandle(Lua l, int idx)
        {
            if (l.Type(idx) != LuaType.UserData || l.RawLen(idx) != UserdataSize)
            {
                return -1;
            }
            IntPtr p = l.ToUserData(idx);
            return Marshal.ReadInt64(p) == UserdataMagic ? Marshal.ReadInt32(p + 8) : -1;
        }

        internal void FreeHandle(int h)
        {
            if (h < 0 || h >= m_Objects.Count || m_Objects[h] == null)
            {
                return;
            }
            object o = m_Objects[h];
            m_Objects[h] = null;
            m_FreeHandles.Push(h);
            int current;
            if (m_Handles.TryGetValue(o, out current) && current == h)
            {
                m_Handles.Remove(o);
            }
        }

        private int MetaFor(Type t)
        {
            int meta;
            if (m_MetaCache.TryGetValue(t, out meta))
            {
                return meta;
            }
            meta = m_PlainMeta;
            for (Type b = t; b != null; b = b.BaseType)
            {
                ClassInfo ci;
                if (m_Classes.TryGetValue(b, out ci))
                {
                    meta = ci.meta;
                    break;
                }
            }
            m_MetaCache[t] = meta;
            return meta;
        }

        // The System.Type of a registered class table at idx, or null.
        internal Type ClassType(Lua l, int idx)
        {
            idx = l.AbsIndex(idx);
            l.RawGetInteger(LuaRegistry.Index, m_Types);
            l.PushCopy(idx);
            l.RawGet(-2);
            Type t = GetObject(l, -1) as Type;
            l.Pop(2);
            return t;
        }

        // ---- Lua delegates ----

        public LuaDelegate GetLuaDelegate(LuaFunction func)
        {
            return GetLuaDelegate(func, null);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            WeakReference<LuaDelegate> w;
            LuaDelegate target;
            if ((object)func != null && m_Delegates.TryGetValue(Key(func, self), out w) && w.TryGetTarget(out target) && target.func.IsAlive)
            {
                // The cached wrapper gains one more user; each RemoveDelegate releases one.
                target.func.AddRef();
                if ((object)target.self != null)
                {
                    target.self.AddRef();
                }
                return target;
            }
            return null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func)
        {
            AddLuaDelegate(target, func, null);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            if (m_Delegates.Count >= m_PurgeAt)
            {
                List<DelegateKey> dead = new List<DelegateKey>();
                foreach (KeyValuePair<DelegateKey, WeakReference<LuaDelegate>> e in m_Delegates)
                {
                    LuaDelegate d;
                    if (!e.Value.TryGetTarget(out d))
                    {
                        dead.Add(e.Key);
                    }
                }
                foreach (DelegateKey k in dead)
                {
                    m_Delegates.Remove(k);
                }
                m_PurgeAt = Math.Max(64, m_Delegates.Count * 2);
            }
            m_Delegates[Key(func, self)] = new WeakReference<LuaDelegate>(target);
        }

        public void DelayDispose(LuaBaseRef r)
        {
            if ((object)r == null)
            {
                return;
            }
            List<DelegateKey> drop = new List<DelegateKey>();
            foreach (DelegateKey k in m_Delegates.Keys)
            {
                if (ReferenceEquals(k.func, r) || ReferenceEquals(k.self, r))
                {
                    drop.Add(k);
                }
            }
            foreach (DelegateKey k in drop)
            {
                m_Delegates.Remove(k);
            }
            m_Delayed.Add(r);
        }

        private static DelegateKey Key(LuaFunction func, LuaTable self)
        {
            DelegateKey k;
            k.func = func;
            k.self = self;
            return k;
        }
    }
}
