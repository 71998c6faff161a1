/*
 * Registers DataCommand with a tolua LuaState so Lua scripts can call AddEvent and RemoveEvent and
 * read or write its five public fields. Register opens a class whose base is MonoBehaviour, binds
 * each function and each field's getter and setter to static callbacks, then closes the class.
 * Every callback reads its arguments from the Lua stack and returns the count of values it pushed
 * back. It turns any thrown exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityGameFramework.Runtime.MVVM;

public class UnityGameFramework_Runtime_MVVM_DataCommandWrap
{
    /// <summary>
    /// BeginClass and EndClass must bracket the registrations. The names __eq and __tostring make
    /// those two callbacks the metamethods Lua uses for == and tostring.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DataCommand), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("AddEvent", new LuaCSFunction(AddEvent));
        L.RegFunction("RemoveEvent", new LuaCSFunction(RemoveEvent));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("Command", new LuaCSFunction(get_Command), new LuaCSFunction(set_Command));
        L.RegVar("Type", new LuaCSFunction(get_Type), new LuaCSFunction(set_Type));
        L.RegVar("Parameters", new LuaCSFunction(get_Parameters), new LuaCSFunction(set_Parameters));
        L.RegVar("Button", new LuaCSFunction(get_Button), new LuaCSFunction(set_Button));
        L.RegVar("Trigger", new LuaCSFunction(get_Trigger), new LuaCSFunction(set_Trigger));
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a callback that native code reaches through a
    /// LuaCSFunction pointer, which ahead-of-time compiled platforms need for calls from native
    /// code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddEvent(IntPtr L)
    {
        try
        {
            // Exactly one argument is accepted: the DataCommand itself, passed as self by a colon
            // call. The method returns 0 because nothing is pushed.
            ToLua.CheckArgsCount(L, 1);
            DataCommand command = (DataCommand)ToLua.CheckObject<DataCommand>(L, 1);
            command.AddEvent();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            DataCommand command = (DataCommand)ToLua.CheckObject<DataCommand>(L, 1);
            command.RemoveEvent();
            return 0;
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
            // Both sides are cast to UnityEngine.Object so the comparison uses Unity's overloaded
            // ==, under which a destroyed object equals null. A value that is not a Unity object
            // makes the cast throw, and the catch turns that into a Lua error.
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
    static int get_Command(IntPtr L)
    {
        // target is declared outside the try so the catch can pass it to toluaL_exception together
        // with the message about indexing a nil value.
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushstring(L, ((DataCommand)target).Command);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Command on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Type(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            EventTriggerType type = ((DataCommand)target).Type;
            // The enum is boxed as Enum so the overload that pushes enum values is chosen.
            ToLua.Push(L, (Enum)type);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Type on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Parameters(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            string[] parameters = ((DataCommand)target).Parameters;
            // Casting to Array picks the array overload of Push.
            ToLua.Push(L, (Array)parameters);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Parameters on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Button(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            Button button = ((DataCommand)target).Button;
            // The cast to UnityEngine.Object selects the Unity-object overload of Push.
            ToLua.Push(L, (UnityEngine.Object)button);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Button on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Trigger(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            EventTrigger trigger = ((DataCommand)target).Trigger;
            ToLua.Push(L, (UnityEngine.Object)trigger);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Trigger on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Command(IntPtr L)
    {
        object target = null;

        try
        {
            // Setters receive the object at index 1 and the new value at index 2. CheckString
            // validates the value before it is stored.
            target = ToLua.ToObject(L, 1);
            DataCommand command = (DataCommand)target;
            command.Command = ToLua.CheckString(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Command on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Type(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            DataCommand command = (DataCommand)target;
            // The value at index 2 is checked against EventTriggerType and unboxed. Changing Type
            // after AddEvent changes which branch RemoveEvent takes.
            command.Type = (EventTriggerType)ToLua.CheckObject(L, 2, typeof(EventTriggerType));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Type on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Parameters(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            DataCommand command = (DataCommand)target;
            // CheckStringArray turns the Lua value into a string[]. AddEvent needs at least one
            // element here to attach anything.
            command.Parameters = ToLua.CheckStringArray(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Parameters on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Button(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            DataCommand command = (DataCommand)target;
            // Assigning Button or Trigger after AddEvent does not move an existing listener.
            // RemoveEvent detaches from whichever object the field holds at that time.
            command.Button = (Button)ToLua.CheckObject<Button>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Button on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Trigger(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            DataCommand command = (DataCommand)target;
            command.Trigger = (EventTrigger)ToLua.CheckObject<EventTrigger>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Trigger on a nil value");
        }
    }
}
