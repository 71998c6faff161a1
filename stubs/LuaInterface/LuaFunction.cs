// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: a C# handle on a Lua function. Every
// call runs protected on the state's main thread; a Lua error becomes a LuaException with the Lua message
// and traceback.
using System;
using System.Collections.Generic;
using Lua = KeraLua.Lua;

namespace LuaInterface
{
    /// <summary>
    /// Each call goes through the owning state: Begin pushes the traceback handler and this
    /// function, the arguments follow, Invoke runs the call, and EndCall restores the stack. The
    /// Call and Invoke overloads pair these steps in try/finally. BeginPCall, PCall and EndPCall
    /// keep the handler index on a stack, so a caller can push arguments between them, and PCall
    /// pops that index when the call throws.
    /// </summary>
    public class LuaFunction : LuaBaseRef
    {
        private readonly Stack<int> m_Frames = new Stack<int>();

        internal LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        public void BeginPCall()
        {
            m_Frames.Push(Begin());
        }

        public void Push(double d)
        {
            luaState.lua.PushNumber(d);
        }

        public void Push(long n)
        {
            luaState.lua.PushInteger(n);
        }

        public void Push(object o)
        {
            ToLua.PushVar(luaState.lua, o);
        }

        public void PCall()
        {
            int err = m_Frames.Peek();
            try
            {
                luaState.Invoke(err, luaState.lua.GetTop() - err - 1, LuaState.MultRet);
            }
            catch
            {
                m_Frames.Pop();
                throw;
            }
        }

        public void EndPCall()
        {
            luaState.EndCall(m_Frames.Pop());
        }

        public void Call()
        {
            int err = Begin();
            try
            {
                luaState.Invoke(err, 0, 0);
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        public void Call<T1>(T1 a1)
        {
            int err = Begin();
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

        public void Call<T1, T2>(T1 a1, T2 a2)
        {
            int err = Begin();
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

        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
        {
            int err = Begin();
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

        public void Call(params object[] args)
        {
            int err = Begin();
            try
            {
                luaState.Invoke(err, PushArgs(args), 0);
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        // Calls with the given arguments and returns the first result converted to R.
        public R Invoke<R>(params object[] args)
        {
            int err = Begin();
            try
            {
                luaState.Invoke(err, PushArgs(args), 1);
                return (R)ToLua.ToType(luaState.lua, -1, typeof(R));
            }
            finally
            {
                luaState.EndCall(err);
            }
        }

        private int PushArgs(object[] args)
        {
            if (args == null)
            {
                return 0;
            }
            foreach (object a in args)
            {
                ToLua.PushVar(luaState.lua, a);
            }
            return args.Length;
        }

        // Pushes the traceback handler and this function; returns the handler's index.
        private int Begin()
        {
            Lua l = Main();
            int err = luaState.BeginCall();
            PushRef(l);
            return err;
        }
    }
}
