// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: the Lua C-stack calls the wraps make.
// Nothing here raises a Lua error: the check functions throw a C# exception (the wrap's catch reports it),
// and luaL_throw / toluaL_exception push the message and return a negative value that the trampoline
// turns into a Lua error raised from Lua code.
using System;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return LuaState.LuaOf(L).GetTop();
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            LuaState.LuaOf(L).PushBoolean(b);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            LuaState.LuaOf(L).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            LuaState.LuaOf(L).PushNumber(n);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            ToLua.PushStr(LuaState.LuaOf(L), s);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return LuaState.LuaOf(L).ToNumber(idx);
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return LuaState.LuaOf(L).ToBoolean(idx);
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            Lua l = LuaState.LuaOf(L);
            double? d = l.ToNumberX(idx);
            if (d == null)
            {
                throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", idx, ToLua.Describe(l, idx)));
            }
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua l = LuaState.LuaOf(L);
            if (l.Type(idx) != LuaType.Boolean)
            {
                throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", idx, ToLua.Describe(l, idx)));
            }
            return l.ToBoolean(idx);
        }

        public static int luaL_throw(IntPtr L, string msg)
        {
            ToLua.PushStr(LuaState.LuaOf(L), msg);
            return -1;
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            string text = o == null && msg != null ? msg : e.Message;
            return luaL_throw(L, text);
        }
    }
}
