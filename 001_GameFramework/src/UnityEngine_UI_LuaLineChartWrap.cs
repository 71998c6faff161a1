/*
 * Exposes the LuaLineChart UI component to Lua scripts through ToLua bindings. Register builds the
 * Lua class table for it, with MaskableGraphic as the base type: one method, equality and string
 * conversion, nine readable and writable properties, and a factory that turns a Lua function into
 * an OnSuccessDraw delegate. Each static callback reads its arguments from the Lua stack at L,
 * calls the matching chart member and pushes any result. It then returns how many values it
 * pushed. Any exception is turned into a Lua error by toluaL_exception rather than escaping into
 * native code.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LuaLineChartWrap
{
    /// <summary>
    /// All RegFunction and RegVar calls must sit between BeginClass and EndClass so they attach to
    /// the LuaLineChart table; registering after EndClass would not place them in this class.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Naming MaskableGraphic as the base type links this class to the base type's binding, so
        // members registered there are not repeated here.
        L.BeginClass(typeof(UnityEngine.UI.LuaLineChart), typeof(UnityEngine.UI.MaskableGraphic), null);
        L.RegFunction("AddData", new LuaCSFunction(AddData));
        // Mapping __eq to op_Equality makes Lua's == operator on two chart values go through
        // UnityEngine.Object comparison instead of raw userdata identity.
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Each RegVar pairs a getter and a setter, so reading the field in Lua calls the get_
        // callback and assigning it calls the set_ callback.
        L.RegVar("onSuccessDrawHandler", new LuaCSFunction(get_onSuccessDrawHandler), new LuaCSFunction(set_onSuccessDrawHandler));
        L.RegVar("remainCount", new LuaCSFunction(get_remainCount), new LuaCSFunction(set_remainCount));
        L.RegVar("dataArea", new LuaCSFunction(get_dataArea), new LuaCSFunction(set_dataArea));
        L.RegVar("pointArea", new LuaCSFunction(get_pointArea), new LuaCSFunction(set_pointArea));
        L.RegVar("lineWidth", new LuaCSFunction(get_lineWidth), new LuaCSFunction(set_lineWidth));
        L.RegVar("dataSpace", new LuaCSFunction(get_dataSpace), new LuaCSFunction(set_dataSpace));
        L.RegVar("lineCount", new LuaCSFunction(get_lineCount), new LuaCSFunction(set_lineCount));
        L.RegVar("pointColor", new LuaCSFunction(get_pointColor), new LuaCSFunction(set_pointColor));
        L.RegVar("lineColor", new LuaCSFunction(get_lineColor), new LuaCSFunction(set_lineColor));
        // Registered as a plain function rather than a property: Lua calls it to build an
        // OnSuccessDraw delegate that can then be assigned to onSuccessDrawHandler.
        L.RegFunction("OnSuccessDraw", new LuaCSFunction(UnityEngine_UI_LuaLineChart_OnSuccessDraw));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddData(IntPtr L)
    {
        try
        {
            // Exactly two stack values are required, the chart itself plus the data item; any
            // other count raises a Lua error before the chart is touched.
            ToLua.CheckArgsCount(L, 2);
            // CheckObject raises a Lua error if slot 1 is not a LuaLineChart, unlike the property
            // callbacks below, which only cast.
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)ToLua.CheckObject<UnityEngine.UI.LuaLineChart>(L, 1);
            // ToVarObject accepts any Lua value and converts it to a boxed object, so any checking
            // of the data's type is left to AddData itself.
            object data = ToLua.ToVarObject(L, 2);
            obj.AddData(data);
            // Zero results: nothing is pushed back to Lua.
            return 0;
        }
        catch (Exception e)
        {
            // The returned value is what the callback hands back to Lua after the error is raised.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Casting to UnityEngine.Object lets Unity's overloaded == decide equality, so a
            // destroyed component compares equal to null; a value that is not a UnityEngine.Object
            // makes the cast throw, which lands in the catch.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool equal = left == right;
            // One boolean result is pushed, hence the return of 1.
            LuaDLL.lua_pushboolean(L, equal);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onSuccessDrawHandler(IntPtr L)
    {
        // The target is declared outside the try so the catch can pass it to toluaL_exception
        // together with the nil-index message, which lets the error describe indexing a nil value.
        object o = null;

        try
        {
            // Slot 1 is not type-checked here; a null or wrong-typed target fails at the cast or
            // the member access, and the catch reports it.
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            UnityEngine.UI.LuaLineChart.OnSuccessDraw handler = obj.onSuccessDrawHandler;
            // The delegate is pushed through the general Delegate overload of Push.
            ToLua.Push(L, (Delegate)handler);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSuccessDrawHandler on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_remainCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            // The float widens to a Lua number without loss.
            float value = obj.remainCount;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index remainCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_dataArea(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = obj.dataArea;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataArea on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_pointArea(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = obj.pointArea;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index pointArea on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lineWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = obj.lineWidth;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineWidth on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_dataSpace(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = obj.dataSpace;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataSpace on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lineCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            // lineCount is an int, so it is pushed as a Lua integer rather than a number.
            int value = obj.lineCount;
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_pointColor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            UnityEngine.Color value = obj.pointColor;
            // Color goes through ToLua's Color overload of Push instead of lua_pushnumber.
            ToLua.Push(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index pointColor on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lineColor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            UnityEngine.Color value = obj.lineColor;
            ToLua.Push(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineColor on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onSuccessDrawHandler(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            // CheckDelegate converts slot 2 into an OnSuccessDraw delegate and raises a Lua error
            // if it cannot, which happens before the handler field is overwritten.
            UnityEngine.UI.LuaLineChart.OnSuccessDraw handler = ToLua.CheckDelegate<UnityEngine.UI.LuaLineChart.OnSuccessDraw>(L, 2);
            obj.onSuccessDrawHandler = handler;
            // Setters push nothing, so they return 0.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSuccessDrawHandler on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_remainCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            // luaL_checknumber raises a Lua error if slot 2 is not a number, and the double is
            // then narrowed to float: 0.1 becomes the nearest float, about 0.100000001.
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.remainCount = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index remainCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_dataArea(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.dataArea = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataArea on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_pointArea(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.pointArea = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index pointArea on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lineWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.lineWidth = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineWidth on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_dataSpace(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.dataSpace = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataSpace on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lineCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            // The cast truncates toward zero, so assigning 3.9 from Lua stores 3 and assigning
            // -2.5 stores -2.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.lineCount = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_pointColor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            // ToColor reads slot 2 as a Color; unlike the numeric setters, no check call guards
            // this slot here.
            UnityEngine.Color value = ToLua.ToColor(L, 2);
            obj.pointColor = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index pointColor on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lineColor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.LuaLineChart obj = (UnityEngine.UI.LuaLineChart)o;
            UnityEngine.Color value = ToLua.ToColor(L, 2);
            obj.lineColor = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineColor on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UnityEngine_UI_LuaLineChart_OnSuccessDraw(IntPtr L)
    {
        try
        {
            // The stack size picks the form: one argument builds an unbound delegate, and any
            // larger count takes the bound form.
            int count = LuaDLL.lua_gettop(L);
            // Slot 1 must be a Lua function, otherwise a Lua error is raised before any delegate
            // is created.
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                // With only the function given, the delegate wraps func alone.
                Delegate handler = DelegateTraits<UnityEngine.UI.LuaLineChart.OnSuccessDraw>.Create(func);
                ToLua.Push(L, handler);
            }
            else
            {
                // With two or more arguments, slot 2 must be a table, and it is bound with the
                // function as self; arguments past slot 2 are ignored.
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate handler = DelegateTraits<UnityEngine.UI.LuaLineChart.OnSuccessDraw>.Create(func, self);
                ToLua.Push(L, handler);
            }
            // Both branches push exactly one delegate, so the result count is 1.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
