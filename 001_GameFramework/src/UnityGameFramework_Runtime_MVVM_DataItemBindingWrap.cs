/*
 * Registers DataItemBinding with a tolua LuaState as a subclass of DataBinding and adds only __eq
 * and __tostring. Every other member Lua uses comes from the base class registration.
 */
using System;
using LuaInterface;
using UnityGameFramework.Runtime.MVVM;

public class UnityGameFramework_Runtime_MVVM_DataItemBindingWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DataItemBinding), typeof(DataBinding), null);
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // The comparison uses Unity's overloaded == on UnityEngine.Object, so a destroyed
            // object compares equal to nil.
            LuaDLL.lua_pushboolean(L, left == right);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
