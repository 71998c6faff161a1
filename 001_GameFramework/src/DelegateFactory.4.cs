using System;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a DOTween Quaternion setter that forwards to Lua. A null func gives a no-op instead
    /// of null, so the tween can always invoke the result. In that case self and flag are ignored.
    /// Otherwise flag chooses between calling the function on its own and calling it through the
    /// owning table.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        // This test comes first, so a null func wins over any flag or table passed with it.
        if (func == null)
        {
            return delegate(UnityEngine.Quaternion arg1)
            {
            };
        }
        else if (flag == false)
        {
            // With flag false the wrapper gets only func. Any self passed in is dropped, even when
            // it is non-null.
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            // Binds Call, the entry point that takes no table.
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> target = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(Delegate4Lua.Call);
            // Reads target.Method, so it can only run once the delegate exists. Each call makes a
            // new wrapper, so two delegates built from the same func compare unequal. Removing one
            // from an event needs the exact instance that was added.
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            // The table goes to the wrapper along with the function, and the delegate binds
            // CallWithSelf instead of Call.
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> target = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    /// <summary>
    /// True when the value at stack index pos on L can be used as this delegate type. The test
    /// itself is in TypeChecker.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
    }

    /// <summary>
    /// Puts the delegate on the Lua stack of L so a script can hold it or pass it back.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Color getter built the same way. The null-func fallback returns default(Color), which has
    /// every channel at zero, alpha included.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate()
            {
                // A tween that reads this fallback sees transparent black.
                return default(UnityEngine.Color);
            };
        }
        else if (flag == false)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event Delegate4Lua = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> target = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event Delegate4Lua = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> target = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    /// <summary>
    /// Same stack test, for the Color getter type.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Color setter. The fallback drops every value it is handed.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(UnityEngine.Color arg1)
            {
            };
        }
        else if (flag == false)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> target = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> target = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Rect getter. The fallback returns default(Rect): zero position and zero size.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate()
            {
                // A tween reading this sees an empty rectangle at the origin.
                return default(UnityEngine.Rect);
            };
        }
        else if (flag == false)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event Delegate4Lua = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> target = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event Delegate4Lua = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> target = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Rect setter. The fallback ignores the value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(UnityEngine.Rect arg1)
            {
            };
        }
        else if (flag == false)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> target = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> target = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// RectOffset is a class, so the fallback here returns null instead of an empty offset, unlike
    /// the struct getters above.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate()
            {
                // Code that reads through this fallback must cope with a null value.
                return null;
            };
        }
        else if (flag == false)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event Delegate4Lua = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> target = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event Delegate4Lua = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> target = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// RectOffset setter. The fallback accepts null or any offset and does nothing with it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(UnityEngine.RectOffset arg1)
            {
            };
        }
        else if (flag == false)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> target = new DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event Delegate4Lua = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> target = new DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Parameterless tween callback. A null func gives a callback that does nothing when the tween
    /// fires it.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate()
            {
            };
        }
        else if (flag == false)
        {
            // Same pattern as the setters: flag false binds Call and keeps no table.
            DG_Tweening_TweenCallback_Event Delegate4Lua = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback target = new DG.Tweening.TweenCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            // flag true keeps the table and binds CallWithSelf.
            DG_Tweening_TweenCallback_Event Delegate4Lua = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback target = new DG.Tweening.TweenCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    private void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// TweenCallback&lt;int&gt;. The fallback ignores the int it receives.
    /// </summary>
    public DG.Tweening.TweenCallback<int> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(int arg1)
            {
            };
        }
        else if (flag == false)
        {
            DG_Tweening_TweenCallback_int_Event Delegate4Lua = new DG_Tweening_TweenCallback_int_Event(func);
            DG.Tweening.TweenCallback<int> target = new DG.Tweening.TweenCallback<int>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_TweenCallback_int_Event Delegate4Lua = new DG_Tweening_TweenCallback_int_Event(func, self);
            DG.Tweening.TweenCallback<int> target = new DG.Tweening.TweenCallback<int>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<int>), L, pos);
    }

    private void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Camera callback. The fallback ignores the camera it is handed.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(UnityEngine.Camera arg1)
            {
            };
        }
        else if (flag == false)
        {
            UnityEngine_Camera_CameraCallback_Event Delegate4Lua = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback target = new UnityEngine.Camera.CameraCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event Delegate4Lua = new UnityEngine_Camera_CameraCallback_Event(func, self);
            UnityEngine.Camera.CameraCallback target = new UnityEngine.Camera.CameraCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }

    private void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The native signature carries a string, a bool and a string. The fallback discards all three,
    /// so the result is simply lost.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(string arg1, bool arg2, string arg3)
            {
            };
        }
        else if (flag == false)
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event Delegate4Lua = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback target = new UnityEngine.Application.AdvertisingIdentifierCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event Delegate4Lua = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            UnityEngine.Application.AdvertisingIdentifierCallback target = new UnityEngine.Application.AdvertisingIdentifierCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }

    private void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Low-memory callback. With a null func the event still arrives and nothing happens.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate()
            {
            };
        }
        else if (flag == false)
        {
            UnityEngine_Application_LowMemoryCallback_Event Delegate4Lua = new UnityEngine_Application_LowMemoryCallback_Event(func);
            UnityEngine.Application.LowMemoryCallback target = new UnityEngine.Application.LowMemoryCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event Delegate4Lua = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            UnityEngine.Application.LowMemoryCallback target = new UnityEngine.Application.LowMemoryCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Log callback taking two strings and a LogType. The fallback drops all of them.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(string arg1, string arg2, UnityEngine.LogType arg3)
            {
            };
        }
        else if (flag == false)
        {
            UnityEngine_Application_LogCallback_Event Delegate4Lua = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback target = new UnityEngine.Application.LogCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event Delegate4Lua = new UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback target = new UnityEngine.Application.LogCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;bool&gt;. The fallback ignores the flag value.
    /// </summary>
    public System.Action<System.Boolean> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(System.Boolean arg1)
            {
            };
        }
        else if (flag == false)
        {
            System_Action_bool_Event Delegate4Lua = new System_Action_bool_Event(func);
            System.Action<System.Boolean> target = new System.Action<System.Boolean>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            System_Action_bool_Event Delegate4Lua = new System_Action_bool_Event(func, self);
            System.Action<System.Boolean> target = new System.Action<System.Boolean>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_System_Action_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Boolean>), L, pos);
    }

    private void Push_System_Action_bool(IntPtr L, System.Action<System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;string&gt;. The fallback ignores the string, null included.
    /// </summary>
    public System.Action<System.String> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(System.String arg1)
            {
            };
        }
        else if (flag == false)
        {
            System_Action_string_Event Delegate4Lua = new System_Action_string_Event(func);
            System.Action<System.String> target = new System.Action<System.String>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            System_Action_string_Event Delegate4Lua = new System_Action_string_Event(func, self);
            System.Action<System.String> target = new System.Action<System.String>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.String>), L, pos);
    }

    private void Push_System_Action_string(IntPtr L, System.Action<System.String> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func&lt;bool&gt;. This is the only getter here whose fallback is not a tween value: it
    /// returns false.
    /// </summary>
    public System.Func<System.Boolean> System_Func_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate()
            {
                // Whenever no Lua function is given, a caller that polls this delegate always gets
                // false.
                return (System.Boolean)false;
            };
        }
        else if (flag == false)
        {
            System_Func_bool_Event Delegate4Lua = new System_Func_bool_Event(func);
            System.Func<System.Boolean> target = new System.Func<System.Boolean>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            System_Func_bool_Event Delegate4Lua = new System_Func_bool_Event(func, self);
            System.Func<System.Boolean> target = new System.Func<System.Boolean>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_System_Func_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.Boolean>), L, pos);
    }

    private void Push_System_Func_bool(IntPtr L, System.Func<System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PCMReaderCallback hands over a float array to fill. The fallback leaves the array untouched,
    /// so whatever it already held stays in it.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(System.Single[] arg1)
            {
            };
        }
        else if (flag == false)
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event Delegate4Lua = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback target = new UnityEngine.AudioClip.PCMReaderCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event Delegate4Lua = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
            UnityEngine.AudioClip.PCMReaderCallback target = new UnityEngine.AudioClip.PCMReaderCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
    }

    private void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PCMSetPositionCallback. The fallback ignores the new position.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(System.Int32 arg1)
            {
            };
        }
        else if (flag == false)
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event Delegate4Lua = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            UnityEngine.AudioClip.PCMSetPositionCallback target = new UnityEngine.AudioClip.PCMSetPositionCallback(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event Delegate4Lua = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
            UnityEngine.AudioClip.PCMSetPositionCallback target = new UnityEngine.AudioClip.PCMSetPositionCallback(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    private bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
    }

    private void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;AsyncOperation&gt;. The fallback ignores the finished operation.
    /// </summary>
    public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(UnityEngine.AsyncOperation arg1)
            {
            };
        }
        else if (flag == false)
        {
            System_Action_UnityEngine_AsyncOperation_Event Delegate4Lua = new System_Action_UnityEngine_AsyncOperation_Event(func);
            System.Action<UnityEngine.AsyncOperation> target = new System.Action<UnityEngine.AsyncOperation>(Delegate4Lua.Call);
            Delegate4Lua.method = target.Method;
            return target;
        }
        else
        {
            System_Action_UnityEngine_AsyncOperation_Event Delegate4Lua = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
            System.Action<UnityEngine.AsyncOperation> target = new System.Action<UnityEngine.AsyncOperation>(Delegate4Lua.CallWithSelf);
            Delegate4Lua.method = target.Method;
            return target;
        }
    }

    /// <summary>
    /// Same stack test for the AsyncOperation action. Like every Check_ method here, it tests the
    /// exact delegate type named in its typeof.
    /// </summary>
    private bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
    }

    private void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o)
    {
        ToLua.Push(L, o);
    }
}
