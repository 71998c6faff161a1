/*
 * Exposes UnityGameFramework.Runtime.DownloadSuccessEventArgs to Lua through ToLua: Register
 * declares the class, its base type and its members on the LuaState, binding each Lua-visible name
 * to one of the static callbacks below. Lua can construct the type from a
 * GameFramework.Download.DownloadSuccessEventArgs and read its properties, but cannot write any of
 * them. Every callback reads its arguments from the Lua stack, pushes one result, and turns any C#
 * exception into a Lua error instead of letting it cross the native boundary.
 */
using UnityGameFramework.Runtime;
using UnityEngine;
using System;

/// <summary>
/// DownloadSuccessEventArgs
/// </summary>
public class UnityGameFramework_Runtime_DownloadSuccessEventArgsWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Naming GameEventArgs as the base type lets Lua code reach inherited members through the
        // base class's registration.
        L.BeginClass(typeof(UnityGameFramework.Runtime.DownloadSuccessEventArgs), typeof(GameFramework.Event.GameEventArgs), null);
        // Lua code calls this as DownloadSuccessEventArgs.New(e) to reach the constructor wrapper.
        L.RegFunction("New", _CreateUnityGameFramework_Runtime_DownloadSuccessEventArgs);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Passing null as the setter makes each property read-only from Lua.
        L.RegVar("EventId", get_EventId, null);
        L.RegVar("Id", get_Id, null);
        L.RegVar("SerialId", get_SerialId, null);
        L.RegVar("DownloadPath", get_DownloadPath, null);
        L.RegVar("DownloadUri", get_DownloadUri, null);
        L.RegVar("CurrentLength", get_CurrentLength, null);
        L.RegVar("UserData", get_UserData, null);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback, which ahead-of-time compiled builds
    /// need before a managed method can be handed to the Lua runtime.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUnityGameFramework_Runtime_DownloadSuccessEventArgs(IntPtr L)
    {
        try
        {
            // The stack height equals the number of arguments passed to New, so only calls with
            // exactly one argument reach the constructor.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // CheckObject raises a Lua error when slot 1 does not hold the expected download
                // event type. For example, passing a number produces that error rather than a null
                // object.
                UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = new UnityGameFramework.Runtime.DownloadSuccessEventArgs((GameFramework.Download.DownloadSuccessEventArgs)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFramework.Download.DownloadSuccessEventArgs)));
                // The returned integer tells Lua how many values were pushed as results.
                LuaInterface.ToLua.PushSealed(L, obj);
                return 1;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityGameFramework.Runtime.DownloadSuccessEventArgs.New");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_EventId(IntPtr L)
    {
        try
        {
            // EventId is static, so nothing is read from the stack before pushing it.
            LuaInterface.LuaDLL.lua_pushinteger(L, UnityGameFramework.Runtime.DownloadSuccessEventArgs.EventId);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Id(IntPtr L)
    {
        // The object is declared outside the try block so the catch block can pass it to the error
        // helper and tell a nil receiver apart from other failures.
        object o = null;
        try
        {
            // Slot 1 holds the receiver when Lua reads a property. If it is nil, the cast yields
            // null and the property read throws, which lands in the catch block.
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = (UnityGameFramework.Runtime.DownloadSuccessEventArgs)o;
            int ret = obj.Id;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Id on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_SerialId(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = (UnityGameFramework.Runtime.DownloadSuccessEventArgs)o;
            int ret = obj.SerialId;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SerialId on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_DownloadPath(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = (UnityGameFramework.Runtime.DownloadSuccessEventArgs)o;
            string ret = obj.DownloadPath;
            // The path comes back to Lua as a string.
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DownloadPath on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_DownloadUri(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = (UnityGameFramework.Runtime.DownloadSuccessEventArgs)o;
            string ret = obj.DownloadUri;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DownloadUri on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CurrentLength(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = (UnityGameFramework.Runtime.DownloadSuccessEventArgs)o;
            int ret = obj.CurrentLength;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentLength on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_UserData(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityGameFramework.Runtime.DownloadSuccessEventArgs obj = (UnityGameFramework.Runtime.DownloadSuccessEventArgs)o;
            object ret = obj.UserData;
            // Push picks the Lua representation from the runtime type of UserData, because the
            // property is typed only as object.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UserData on a nil value");
        }
    }
}
