/*
 * Exposes a UIComponent's UI group and form operations and its instance pool settings to Lua
 * scripts through tolua bindings. Register declares the class with GameFrameworkComponent as its
 * base. Between BeginClass and EndClass it binds each static callback under a Lua name and adds
 * property accessors. Each callback reads the component from stack slot 1, converts the remaining
 * Lua arguments, calls the matching UIComponent member, pushes any result and returns how many
 * values it pushed. Overloaded members choose a C# overload from the argument count and the Lua
 * types in later slots, trying branches in order, and raise a Lua error when none match; any C#
 * exception is caught and turned into a Lua error.
 */
using System;
using LuaInterface;
using UnityGameFramework.Runtime;

/// <summary>
/// Holds only static callbacks and keeps no state between calls, so each callback gets everything
/// it needs from the Lua stack it is handed.
/// </summary>
public class UnityGameFramework_Runtime_UIComponentWrap
{
    /// <summary>
    /// Must run against a LuaState before Lua code can use these members. Lua scripts call the
    /// string names given here, so renaming a string breaks scripts, while renaming the C# callback
    /// does not.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Passing GameFrameworkComponent as the base lets Lua find members not registered here
        // through the base class binding. Every RegFunction and RegVar up to EndClass attaches to
        // UIComponent.
        L.BeginClass(typeof(UIComponent), typeof(GameFrameworkComponent), null);
        L.RegFunction("HasUIGroup", new LuaCSFunction(HasUIGroup));
        L.RegFunction("GetUIGroup", new LuaCSFunction(GetUIGroup));
        L.RegFunction("GetAllUIGroups", new LuaCSFunction(GetAllUIGroups));
        L.RegFunction("AddUIGroup", new LuaCSFunction(AddUIGroup));
        L.RegFunction("HasUIForm", new LuaCSFunction(HasUIForm));
        L.RegFunction("GetUIForm", new LuaCSFunction(GetUIForm));
        L.RegFunction("GetUIForms", new LuaCSFunction(GetUIForms));
        L.RegFunction("GetAllLoadedUIForms", new LuaCSFunction(GetAllLoadedUIForms));
        L.RegFunction("GetAllLoadingUIFormSerialIds", new LuaCSFunction(GetAllLoadingUIFormSerialIds));
        L.RegFunction("IsLoadingUIForm", new LuaCSFunction(IsLoadingUIForm));
        L.RegFunction("IsValidUIForm", new LuaCSFunction(IsValidUIForm));
        L.RegFunction("OpenUIForm", new LuaCSFunction(OpenUIForm));
        L.RegFunction("CloseUIForm", new LuaCSFunction(CloseUIForm));
        L.RegFunction("CloseAllLoadedUIForms", new LuaCSFunction(CloseAllLoadedUIForms));
        L.RegFunction("CloseAllLoadingUIForms", new LuaCSFunction(CloseAllLoadingUIForms));
        L.RegFunction("RefocusUIForm", new LuaCSFunction(RefocusUIForm));
        L.RegFunction("SetUIFormLocked", new LuaCSFunction(SetUIFormLocked));
        L.RegFunction("SetUIFormPriority", new LuaCSFunction(SetUIFormPriority));
        // __eq makes Lua's == on wrapped components call op_Equality. __tostring reuses the shared
        // ToLua formatter instead of a callback defined here.
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // A null setter leaves UIGroupCount read-only from Lua. The four Instance properties each
        // get both a getter and a setter.
        L.RegVar("UIGroupCount", new LuaCSFunction(get_UIGroupCount), null);
        L.RegVar("InstanceAutoReleaseInterval", new LuaCSFunction(get_InstanceAutoReleaseInterval), new LuaCSFunction(set_InstanceAutoReleaseInterval));
        L.RegVar("InstanceCapacity", new LuaCSFunction(get_InstanceCapacity), new LuaCSFunction(set_InstanceCapacity));
        L.RegVar("InstanceExpireTime", new LuaCSFunction(get_InstanceExpireTime), new LuaCSFunction(set_InstanceExpireTime));
        L.RegVar("InstancePriority", new LuaCSFunction(get_InstancePriority), new LuaCSFunction(set_InstancePriority));
        L.EndClass();
    }

    /// <summary>
    /// Slot 1 holds the receiver because a Lua call made with a colon passes the object first.
    /// CheckObject raises a Lua error if that slot is not a UIComponent, so a callback using this
    /// stops before it reads any argument.
    /// </summary>
    private static UIComponent CheckComponent(IntPtr L)
    {
        return (UIComponent)ToLua.CheckObject(L, 1, typeof(UIComponent));
    }

    /// <summary>
    /// The attribute lets AOT builds such as IL2CPP marshal this static method as a native
    /// callback. Each callback in this class carries it for the same reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int HasUIGroup(IntPtr L)
    {
        try
        {
            // Exactly two stack values are required: the component and the group name. Any other
            // count raises a Lua error before the lookup.
            ToLua.CheckArgsCount(L, 2);
            UIComponent obj = CheckComponent(L);
            string groupName = ToLua.CheckString(L, 2);
            bool result = obj.HasUIGroup(groupName);
            LuaDLL.lua_pushboolean(L, result);
            // Returning 1 tells Lua that one value, the boolean just pushed, is the result of the
            // call.
            return 1;
        }
        catch (Exception e)
        {
            // Exceptions must not unwind through native Lua frames, so each one is handed to
            // toluaL_exception, which raises it as a Lua error. Every callback below ends the same
            // way.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetUIGroup(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UIComponent obj = CheckComponent(L);
            string groupName = ToLua.CheckString(L, 2);
            GameFramework.UI.IUIGroup group = obj.GetUIGroup(groupName);
            ToLua.PushObject(L, group);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetAllUIGroups(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UIComponent obj = CheckComponent(L);
            GameFramework.UI.IUIGroup[] groups = obj.GetAllUIGroups();
            // The cast to Array makes C# choose the ToLua.Push overload for arrays. The form and
            // serial id arrays below use the same cast.
            ToLua.Push(L, (Array)groups);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddUIGroup(IntPtr L)
    {
        try
        {
            // lua_gettop counts every value on the stack, including the component, so a count of 2
            // means one argument after the receiver.
            int count = LuaDLL.lua_gettop(L);

            // Branches are tried top to bottom and the first match wins. With three values, an
            // integer in slot 3 selects the depth overload and a string selects the helper name
            // overload.
            if (count == 2)
            {
                UIComponent obj = CheckComponent(L);
                string groupName = ToLua.CheckString(L, 2);
                bool result = obj.AddUIGroup(groupName);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes<int>(L, 3))
            {
                UIComponent obj = CheckComponent(L);
                string groupName = ToLua.CheckString(L, 2);
                // lua_tonumber returns a double and the cast truncates toward zero, so a depth of
                // 3.9 from Lua becomes 3.
                int depth = (int)LuaDLL.lua_tonumber(L, 3);
                bool result = obj.AddUIGroup(groupName, depth);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
            {
                UIComponent obj = CheckComponent(L);
                string groupName = ToLua.CheckString(L, 2);
                string helperName = ToLua.ToString(L, 3);
                bool result = obj.AddUIGroup(groupName, helperName);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else if (count == 4)
            {
                UIComponent obj = CheckComponent(L);
                string groupName = ToLua.CheckString(L, 2);
                int depth = (int)LuaDLL.luaL_checknumber(L, 3);
                string helperName = ToLua.CheckString(L, 4);
                bool result = obj.AddUIGroup(groupName, depth, helperName);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                // Reached for any other count, including a bare component, and for three values
                // whose third is neither an integer nor a string. The message names the C# method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.AddUIGroup");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int HasUIForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // An integer in slot 2 is taken as a serial id, such as one returned by OpenUIForm,
            // and a string as an asset name. GetUIForm and IsLoadingUIForm use the same split.
            if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                int serialId = (int)LuaDLL.lua_tonumber(L, 2);
                bool result = obj.HasUIForm(serialId);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.ToString(L, 2);
                bool result = obj.HasUIForm(assetName);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.HasUIForm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetUIForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                int serialId = (int)LuaDLL.lua_tonumber(L, 2);
                UIForm form = obj.GetUIForm(serialId);
                ToLua.PushSealed(L, form);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.ToString(L, 2);
                UIForm form = obj.GetUIForm(assetName);
                ToLua.PushSealed(L, form);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.GetUIForm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetUIForms(IntPtr L)
    {
        try
        {
            // Unlike HasUIForm and GetUIForm, this lookup has only an asset name form, so the
            // count is fixed and slot 2 must be a string.
            ToLua.CheckArgsCount(L, 2);
            UIComponent obj = CheckComponent(L);
            string assetName = ToLua.CheckString(L, 2);
            UIForm[] forms = obj.GetUIForms(assetName);
            ToLua.Push(L, (Array)forms);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetAllLoadedUIForms(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UIComponent obj = CheckComponent(L);
            UIForm[] forms = obj.GetAllLoadedUIForms();
            ToLua.Push(L, (Array)forms);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetAllLoadingUIFormSerialIds(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UIComponent obj = CheckComponent(L);
            // Each id in this array can be passed to the integer branches of IsLoadingUIForm or
            // CloseUIForm.
            int[] serialIds = obj.GetAllLoadingUIFormSerialIds();
            ToLua.Push(L, (Array)serialIds);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsLoadingUIForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                int serialId = (int)LuaDLL.lua_tonumber(L, 2);
                bool result = obj.IsLoadingUIForm(serialId);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.ToString(L, 2);
                bool result = obj.IsLoadingUIForm(assetName);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.IsLoadingUIForm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsValidUIForm(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UIComponent obj = CheckComponent(L);
            // CheckObject raises a Lua error when slot 2 holds a value of another type, so
            // IsValidUIForm does not receive an arbitrary Lua value.
            UIForm form = (UIForm)ToLua.CheckObject(L, 2, typeof(UIForm));
            bool result = obj.IsValidUIForm(form);
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OpenUIForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Three values means asset name and group name only. The returned serial id is pushed
            // so Lua can later pass it to the id branches of HasUIForm, GetUIForm, IsLoadingUIForm
            // and CloseUIForm.
            if (count == 3)
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.CheckString(L, 2);
                string groupName = ToLua.CheckString(L, 3);
                int serialId = obj.OpenUIForm(assetName, groupName);
                LuaDLL.lua_pushinteger(L, serialId);
                return 1;
            }
            else if (count == 4 && TypeChecker.CheckTypes<bool>(L, 4))
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.CheckString(L, 2);
                string groupName = ToLua.CheckString(L, 3);
                bool pauseCoveredForm = LuaDLL.lua_toboolean(L, 4);
                int serialId = obj.OpenUIForm(assetName, groupName, pauseCoveredForm);
                LuaDLL.lua_pushinteger(L, serialId);
                return 1;
            }
            else if (count == 4 && TypeChecker.CheckTypes<object>(L, 4))
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.CheckString(L, 2);
                string groupName = ToLua.CheckString(L, 3);
                // ToVarObject converts whatever Lua value is in slot 4 into a C# object for the
                // user data argument.
                object userData = ToLua.ToVarObject(L, 4);
                int serialId = obj.OpenUIForm(assetName, groupName, userData);
                LuaDLL.lua_pushinteger(L, serialId);
                return 1;
            }
            else if (count == 5)
            {
                UIComponent obj = CheckComponent(L);
                string assetName = ToLua.CheckString(L, 2);
                string groupName = ToLua.CheckString(L, 3);
                bool pauseCoveredForm = LuaDLL.luaL_checkboolean(L, 4);
                object userData = ToLua.ToVarObject(L, 5);
                int serialId = obj.OpenUIForm(assetName, groupName, pauseCoveredForm, userData);
                LuaDLL.lua_pushinteger(L, serialId);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.OpenUIForm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CloseUIForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Slot 2 picks the target, either a serial id or a UIForm. With a third value, slot 3
            // becomes user data.
            if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                int serialId = (int)LuaDLL.lua_tonumber(L, 2);
                obj.CloseUIForm(serialId);
                // Returns 0 because CloseUIForm produces no value, so Lua gets no results.
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes<UIForm>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                UIForm form = (UIForm)ToLua.ToObject(L, 2);
                obj.CloseUIForm(form);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<int, object>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                int serialId = (int)LuaDLL.lua_tonumber(L, 2);
                object userData = ToLua.ToVarObject(L, 3);
                obj.CloseUIForm(serialId, userData);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<UIForm, object>(L, 2))
            {
                UIComponent obj = CheckComponent(L);
                UIForm form = (UIForm)ToLua.ToObject(L, 2);
                object userData = ToLua.ToVarObject(L, 3);
                obj.CloseUIForm(form, userData);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.CloseUIForm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CloseAllLoadedUIForms(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // One value is just the component. Two values add user data, which may be any Lua
            // value, so slot 2 gets no type check.
            if (count == 1)
            {
                UIComponent obj = CheckComponent(L);
                obj.CloseAllLoadedUIForms();
                return 0;
            }
            else if (count == 2)
            {
                UIComponent obj = CheckComponent(L);
                object userData = ToLua.ToVarObject(L, 2);
                obj.CloseAllLoadedUIForms(userData);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.CloseAllLoadedUIForms");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CloseAllLoadingUIForms(IntPtr L)
    {
        try
        {
            // Unlike CloseAllLoadedUIForms this takes no user data, so only the component may be
            // on the stack.
            ToLua.CheckArgsCount(L, 1);
            UIComponent obj = CheckComponent(L);
            obj.CloseAllLoadingUIForms();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RefocusUIForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // The count alone selects the overload. Slot 2 must be a UIForm in both branches, and
            // a third value of any type is passed as user data.
            if (count == 2)
            {
                UIComponent obj = CheckComponent(L);
                UIForm form = (UIForm)ToLua.CheckObject(L, 2, typeof(UIForm));
                obj.RefocusUIForm(form);
                return 0;
            }
            else if (count == 3)
            {
                UIComponent obj = CheckComponent(L);
                UIForm form = (UIForm)ToLua.CheckObject(L, 2, typeof(UIForm));
                object userData = ToLua.ToVarObject(L, 3);
                obj.RefocusUIForm(form, userData);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.UIComponent.RefocusUIForm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetUIFormLocked(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UIComponent obj = CheckComponent(L);
            UIForm form = (UIForm)ToLua.CheckObject(L, 2, typeof(UIForm));
            // luaL_checkboolean raises a Lua error for a value in slot 3 that is not a boolean,
            // instead of treating it as truthy.
            bool locked = LuaDLL.luaL_checkboolean(L, 3);
            obj.SetUIFormLocked(form, locked);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetUIFormPriority(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UIComponent obj = CheckComponent(L);
            UIForm form = (UIForm)ToLua.CheckObject(L, 2, typeof(UIForm));
            // The number is truncated to int, so a priority of 2.5 from Lua becomes 2.
            int priority = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.SetUIFormPriority(form, priority);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Both operands are cast to UnityEngine.Object so Unity's == operator applies, and
            // under it a destroyed object compares equal to null. A non-Unity value in either slot
            // makes the cast throw, which becomes a Lua error.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool result = left == right;
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_UIGroupCount(IntPtr L)
    {
        // o is declared outside the try so the catch can pass it to toluaL_exception together with
        // a message about indexing a nil value.
        object o = null;

        try
        {
            // ToObject does no type check here. A nil receiver gives a null obj, the property read
            // then throws, and the catch reports it with the nil-index message.
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            int value = obj.UIGroupCount;
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UIGroupCount on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_InstanceAutoReleaseInterval(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            // The float widens to double for lua_pushnumber. Integer properties such as
            // UIGroupCount use lua_pushinteger instead.
            float value = obj.InstanceAutoReleaseInterval;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceAutoReleaseInterval on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_InstanceCapacity(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            int value = obj.InstanceCapacity;
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceCapacity on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_InstanceExpireTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            float value = obj.InstanceExpireTime;
            LuaDLL.lua_pushnumber(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceExpireTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_InstancePriority(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            // Pushed as a Lua integer, the same way as InstanceCapacity.
            int value = obj.InstancePriority;
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstancePriority on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_InstanceAutoReleaseInterval(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            // luaL_checknumber raises a Lua error when the assigned value is not a number. The
            // double is then narrowed to float.
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.InstanceAutoReleaseInterval = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceAutoReleaseInterval on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_InstanceCapacity(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            // Truncation toward zero applies, so assigning 10.8 from Lua sets a capacity of 10 and
            // -1.5 sets -1. This binding makes no range check.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.InstanceCapacity = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceCapacity on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_InstanceExpireTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            // Same conversion as the auto-release interval setter: the value must be a number and
            // is narrowed to float.
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.InstanceExpireTime = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceExpireTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_InstancePriority(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIComponent obj = (UIComponent)o;
            // As with InstanceCapacity, the number is truncated to int before assignment, and this
            // binding enforces no bounds.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.InstancePriority = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index InstancePriority on a nil value");
        }
    }
}
