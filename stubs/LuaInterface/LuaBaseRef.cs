// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: a C# handle on a Lua value kept in the
// registry. Two handles are equal when they reference the same Lua value (raw equality). A handle that is
// never disposed is released by its finalizer at the state's next top-level call.
using System;
using Lua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;

namespace LuaInterface
{
    public class LuaBaseRef : IDisposable
    {
        internal int reference;
        internal readonly LuaState luaState;
        private int m_Count = 1;
        private int m_Hash;
        private bool m_Hashed;

        internal LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        ~LuaBaseRef()
        {
            if (reference > 0)
            {
                luaState.LostRef(reference);
            }
        }

        internal bool IsAlive
        {
            get { return reference > 0 && !luaState.IsDisposed; }
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        public void Dispose()
        {
            if (reference <= 0 || --m_Count > 0)
            {
                return;
            }
            if (!luaState.IsDisposed)
            {
                luaState.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = 0;
            GC.SuppressFinalize(this);
        }

        internal void AddRef()
        {
            m_Count++;
        }

        internal void PushRef(Lua l)
        {
            if (IsAlive)
            {
                l.RawGetInteger(LuaRegistry.Index, reference);
            }
            else
            {
                l.PushNil();
            }
        }

        // The main thread of the owning state, for calls made from C#.
        internal Lua Main()
        {
            if (!IsAlive)
            {
                throw new LuaException(GetType().Name + " is disposed");
            }
            return luaState.lua;
        }

        public override bool Equals(object obj)
        {
            return Same(this, obj as LuaBaseRef);
        }

        public override int GetHashCode()
        {
            if (!m_Hashed && IsAlive)
            {
                Lua l = luaState.lua;
                PushRef(l);
                m_Hash = l.ToPointer(-1).GetHashCode();
                l.Pop(1);
                m_Hashed = true;
            }
            return m_Hash;
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            return Same(a, b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !Same(a, b);
        }

        private static bool Same(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if ((object)a == null || (object)b == null || a.luaState != b.luaState || !a.IsAlive || !b.IsAlive)
            {
                return false;
            }
            Lua l = a.luaState.lua;
            a.PushRef(l);
            b.PushRef(l);
            bool same = l.RawEqual(-1, -2);
            l.Pop(2);
            return same;
        }
    }
}
