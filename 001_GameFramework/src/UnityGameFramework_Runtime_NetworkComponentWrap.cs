/*
 * Registers NetworkComponent with a tolua LuaState so Lua can query, create and destroy network
 * channels and read the channel count. Each method callback checks the argument count and checks
 * that index 1 is a NetworkComponent. It then reads the remaining arguments, calls the component
 * and pushes the result. NetworkChannelCount is registered with a getter only, so Lua cannot
 * assign it.
 */
using System;
using GameFramework.Network;
using LuaInterface;
using UnityGameFramework.Runtime;

public class UnityGameFramework_Runtime_NetworkComponentWrap
{
    /// <summary>
    /// Both create functions are registered. The first needs a C# object implementing
    /// INetworkChannelHelper as argument 3, and the second accepts a plain Lua table.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NetworkComponent), typeof(GameFrameworkComponent), null);
        L.RegFunction("HasNetworkChannel", new LuaCSFunction(HasNetworkChannel));
        L.RegFunction("GetNetworkChannel", new LuaCSFunction(GetNetworkChannel));
        L.RegFunction("GetAllNetworkChannels", new LuaCSFunction(GetAllNetworkChannels));
        L.RegFunction("CreateNetworkChannel", new LuaCSFunction(CreateNetworkChannel));
        L.RegFunction("CreateNetworkChannelLua", new LuaCSFunction(CreateNetworkChannelLua));
        L.RegFunction("DestroyNetworkChannel", new LuaCSFunction(DestroyNetworkChannel));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("NetworkChannelCount", new LuaCSFunction(get_NetworkChannelCount), null);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int HasNetworkChannel(IntPtr L)
    {
        try
        {
            // Two arguments are expected: the component as self and the channel name. A dot call
            // such as component.HasNetworkChannel(name) passes only one argument and fails this
            // check.
            ToLua.CheckArgsCount(L, 2);
            NetworkComponent component = (NetworkComponent)ToLua.CheckObject(L, 1, typeof(NetworkComponent));
            string name = ToLua.CheckString(L, 2);
            LuaDLL.lua_pushboolean(L, component.HasNetworkChannel(name));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetNetworkChannel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            NetworkComponent component = (NetworkComponent)ToLua.CheckObject(L, 1, typeof(NetworkComponent));
            string name = ToLua.CheckString(L, 2);
            INetworkChannel channel = component.GetNetworkChannel(name);
            // The channel is pushed through PushObject because its static type is the
            // INetworkChannel interface rather than a Unity object.
            ToLua.PushObject(L, channel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAllNetworkChannels(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            NetworkComponent component = (NetworkComponent)ToLua.CheckObject(L, 1, typeof(NetworkComponent));
            INetworkChannel[] channels = component.GetAllNetworkChannels();
            // The cast to Array makes the whole channel array go out as one pushed value.
            ToLua.Push(L, (Array)channels);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CreateNetworkChannel(IntPtr L)
    {
        try
        {
            // Three arguments are expected: self, name and helper. The helper must check as an
            // INetworkChannelHelper object, so a Lua table fails here and belongs in
            // CreateNetworkChannelLua.
            ToLua.CheckArgsCount(L, 3);
            NetworkComponent component = (NetworkComponent)ToLua.CheckObject(L, 1, typeof(NetworkComponent));
            string name = ToLua.CheckString(L, 2);
            INetworkChannelHelper helper = (INetworkChannelHelper)ToLua.CheckObject<INetworkChannelHelper>(L, 3);
            INetworkChannel channel = component.CreateNetworkChannel(name, helper);
            ToLua.PushObject(L, channel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CreateNetworkChannelLua(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            NetworkComponent component = (NetworkComponent)ToLua.CheckObject(L, 1, typeof(NetworkComponent));
            string name = ToLua.CheckString(L, 2);
            // CheckLuaTable requires a table at index 3, and the component then casts it to the
            // helper interface.
            LuaTable helper = ToLua.CheckLuaTable(L, 3);
            INetworkChannel channel = component.CreateNetworkChannelLua(name, helper);
            ToLua.PushObject(L, channel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DestroyNetworkChannel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            NetworkComponent component = (NetworkComponent)ToLua.CheckObject(L, 1, typeof(NetworkComponent));
            string name = ToLua.CheckString(L, 2);
            // The boolean from the manager is pushed back unchanged.
            LuaDLL.lua_pushboolean(L, component.DestroyNetworkChannel(name));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Unity's == on UnityEngine.Object treats a destroyed component as equal to null.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            LuaDLL.lua_pushboolean(L, left == right);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_NetworkChannelCount(IntPtr L)
    {
        object target = null;

        try
        {
            // The getter takes the component at index 1. If that is nil, the cast yields null, the
            // property access throws, and the catch reports the nil-index message.
            target = ToLua.ToObject(L, 1);
            int count = ((NetworkComponent)target).NetworkChannelCount;
            LuaDLL.lua_pushinteger(L, count);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index NetworkChannelCount on a nil value");
        }
    }
}
