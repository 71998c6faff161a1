// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: the bridge between native Lua and the
// registered C# functions, and the Lua bootstrap chunk that builds classes, metatables and error raising.
//
// Error protocol: a C# function (LuaCSFunction) never raises. It reports an error by pushing the message
// and returning a negative value. The managed trampoline turns that into the two results (ErrorTag, msg),
// and the small Lua closure that wraps every registered function calls error(msg, 2) itself, so the
// longjmp of lua_error only ever crosses native and Lua frames.
using System;
using System.Collections.Generic;
using System.Threading;
using Lua = KeraLua.Lua;
using NativeFunction = KeraLua.LuaFunction;

namespace LuaInterface
{
    internal static class LuaRuntime
    {
        internal static readonly IntPtr ErrorTag = new IntPtr(0x4C7545);
        internal static readonly NativeFunction TrampolineFunction = Trampoline;
        internal static readonly NativeFunction CollectFunction = Collect;

        private static readonly object s_Lock = new object();
        private static readonly Dictionary<LuaCSFunction, int> s_Ids = new Dictionary<LuaCSFunction, int>();
        private static LuaCSFunction[] s_Functions = new LuaCSFunction[0];

        // Pushes the raw C closure for fn (nil for null): the trampoline with fn's id as upvalue.
        internal static void PushRaw(Lua l, LuaCSFunction fn)
        {
            if (fn == null)
            {
                l.PushNil();
                return;
            }
            int id;
            lock (s_Lock)
            {
                if (!s_Ids.TryGetValue(fn, out id))
                {
                    id = s_Functions.Length;
                    LuaCSFunction[] grown = new LuaCSFunction[id + 1];
                    Array.Copy(s_Functions, grown, id);
                    grown[id] = fn;
                    Volatile.Write(ref s_Functions, grown);
                    s_Ids[fn] = id;
                }
            }
            l.PushInteger(id);
            l.PushCClosure(TrampolineFunction, 1);
        }

        private static int Trampoline(IntPtr L)
        {
            try
            {
                Lua l = LuaState.LuaOf(L);
                LuaCSFunction fn = Volatile.Read(ref s_Functions)[(int)l.ToInteger(Lua.UpValueIndex(1))];
                int n;
                try
                {
                    n = fn(L);
                }
                catch (Exception e)
                {
                    n = LuaDLL.toluaL_exception(L, e);
                }
                if (n >= 0)
                {
                    return n;
                }
                l.PushLightUserData(ErrorTag);
                l.Insert(-2);
                return 2;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        // __gc of every C# object userdata: releases the object's handle.
        private static int Collect(IntPtr L)
        {
            if (L == LuaState.s_Closing)
            {
                return 0;
            }
            try
            {
                Lua l = LuaState.LuaOf(L);
                int h = LuaState.ReadHandle(l, 1);
                if (h >= 0)
                {
                    LuaState.StateOf(l).FreeHandle(h);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        internal const string Bootstrap = @"
local ERR, gc, tostr = ...
local rawget, rawset, error, type, tostring, setmetatable, pairs = rawget, rawset, error, type, tostring, setmetatable, pairs
local format, gmatch, sub, traceback = string.format, string.gmatch, string.sub, debug.traceback

local function fin(a, ...)
    if a == ERR then
        error((...), 2)
    end
    return a, ...
end

local function wrap(raw)
    return function(...)
        return fin(raw(...))
    end
end

local rt = {}
local classes = {}
local types = {}
local deftostring = wrap(tostr)

rt.types = types
rt.objcache = setmetatable({}, { __mode = 'v' })
rt.plain = { __gc = gc, __tostring = deftostring, __name = 'object' }

function rt.traceback(msg)
    if type(msg) ~= 'string' then
        msg = tostring(msg)
    end
    return traceback(msg, 2)
end

function rt.get(t, k)
    return t[k]
end

function rt.set(t, k, v)
    t[k] = v
end

local function getmember(c, obj, key)
    local m = c
    repeat
        local f = m.funcs[key]
        if f ~= nil then
            return f
        end
        f = m.get[key]
        if f ~= nil then
            if obj == nil then
                return f()
            end
            return f(obj)
        end
        m = m.base
    until m == nil
    return nil
end

local function setmember(c, obj, key, value)
    local m, readonly = c, false
    repeat
        local f = m.set[key]
        if f ~= nil then
            return f(obj, value)
        end
        readonly = readonly or m.get[key] ~= nil
        m = m.base
    until m == nil
    if readonly then
        error(format('property %s of %s is read-only', tostring(key), c.name), 2)
    end
    error(format('%s has no field or property %s', c.name, tostring(key)), 2)
end

function rt.newclass(path, name, fullname, typeobj)
    local parent = _G
    for seg in gmatch(path, '[^%.]+') do
        local t = rawget(parent, seg)
        if t == nil then
            t = {}
            rawset(parent, seg, t)
        end
        parent = t
    end
    local cls = rawget(parent, name)
    if type(cls) ~= 'table' then
        cls = {}
        rawset(parent, name, cls)
    end
    local c = { funcs = {}, get = {}, set = {}, meta = {}, applied = {}, name = fullname, cls = cls }
    c.mt = {
        __gc = gc,
        __name = fullname,
        __index = function(obj, key)
            return getmember(c, obj, key)
        end,
        __newindex = function(obj, key, value)
            return setmember(c, obj, key, value)
        end,
    }
    setmetatable(cls, {
        __index = function(t, key)
            return getmember(c, nil, key)
        end,
        __newindex = function(t, key, value)
            return setmember(c, nil, key, value)
        end,
        __call = function(t, ...)
            local new = c.funcs.New
            if new == nil then
                error(format('%s has no constructor', fullname), 2)
            end
            return new(...)
        end,
    })
    types[cls] = typeobj
    classes[#classes + 1] = c
    return c
end

function rt.clear(c)
    c.funcs, c.get, c.set, c.meta = {}, {}, {}, {}
end

function rt.func(c, name, raw)
    local f = wrap(raw)
    if sub(name, 1, 2) == '__' then
        c.meta[name] = f
    else
        c.funcs[name] = f
    end
end

function rt.var(c, name, get, set)
    if get ~= nil then
        c.get[name] = wrap(get)
    end
    if set ~= nil then
        c.set[name] = wrap(set)
    end
end

function rt.link(c, base)
    c.base = base
end

function rt.fixmeta()
    for _, c in pairs(classes) do
        for k in pairs(c.applied) do
            c.mt[k] = nil
        end
        c.applied = {}
        local m = c
        repeat
            for k, f in pairs(m.meta) do
                if c.applied[k] == nil then
                    c.applied[k] = f
                    c.mt[k] = f
                end
            end
            m = m.base
        until m == nil
        if c.mt.__tostring == nil then
            c.mt.__tostring = deftostring
        end
    end
end

function typeof(x)
    return types[x]
end

return rt
";
    }
}
