/*
 * Lets Lua functions stand in for C# delegates of many engine, tweening, Spine and framework
 * types. Each nested class derives from LuaDelegate and passes a LuaFunction, and optionally a
 * LuaTable, to the base constructor. Each class then offers two methods that take the delegate's
 * parameters in the same order: Call forwards them unchanged, and CallWithSelf puts self in front
 * of them. Methods with a non-void return ask the Lua function for a value through func.Invoke
 * with the delegate's return type. Void methods use func.Call and read no result. The only state
 * any of these methods touch is func and self, inherited from LuaDelegate.
 */
using System;
using LuaInterface;

public partial class DelegateFactory {
    // The wrapper of a Lua function (and, for CallWithSelf, its self table) for each registered
    // delegate type: Call and CallWithSelf have the delegate's signature and call the function.

    public class System_Action_Event : LuaDelegate
    {
        /// <summary>
        /// Parameterless Action wrapper. The one-argument constructor gives the base only a
        /// function. The two-argument constructor also gives the table that CallWithSelf passes
        /// first, so use it for any instance whose CallWithSelf will be bound to a delegate.
        /// </summary>
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Calls the Lua function with no arguments, and any values it returns are not read; every
        /// void Call in the classes below works the same way.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the only argument here, so a Lua function defined with colon syntax, such as
            // function t:f(), receives the table as its implicit self.
            func.Call(self);
        }
    }

    /// <summary>
    /// Same shape as System_Action_Event, but for UnityEngine.Events.UnityAction with no
    /// parameters, the form Unity event listeners use.
    /// </summary>
    public class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Wraps UnityAction&lt;BaseEventData&gt;. The event data object is the single argument for
    /// Call, or the second after self for CallWithSelf.
    /// </summary>
    public class UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.EventSystems.BaseEventData param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.EventSystems.BaseEventData param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Predicate&lt;int&gt; wrapper: the Lua function decides for one int whether it matches, and
    /// its answer comes back as a bool.
    /// </summary>
    public class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public bool Call(int param0)
        {
            // Invoke<bool> is used instead of Call because a predicate must produce a result. For
            // example, Call(7) hands 7 to Lua and returns the bool that the function yields for 7.
            return func.Invoke<bool>(param0);
        }

        public bool CallWithSelf(int param0)
        {
            return func.Invoke<bool>(self, param0);
        }
    }

    /// <summary>
    /// Action&lt;int&gt; wrapper: one int is forwarded and nothing is read back.
    /// </summary>
    public class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Comparison&lt;int&gt; wrapper, for ordering ints with a Lua comparator. Under the .NET
    /// Comparison contract, the returned int is negative, zero or positive when the first argument
    /// sorts before, equal to or after the second.
    /// </summary>
    public class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public int Call(int param0, int param1)
        {
            return func.Invoke<int>(param0, param1);
        }

        public int CallWithSelf(int param0, int param1)
        {
            // Example: CallWithSelf(3, 5) runs the function as f(self, 3, 5). A comparator written
            // as return a - b then returns -2, which places 3 before 5.
            return func.Invoke<int>(self, param0, param1);
        }
    }

    /// <summary>
    /// Func&lt;int,int&gt; wrapper that maps one int to another through Lua. The argument is passed
    /// first, or after self, and the result is read back as an int.
    /// </summary>
    public class System_Func_int_int_Event : LuaDelegate
    {
        public System_Func_int_int_Event(LuaFunction func) : base(func) { }
        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public int Call(int param0)
        {
            return func.Invoke<int>(param0);
        }

        public int CallWithSelf(int param0)
        {
            return func.Invoke<int>(self, param0);
        }
    }

    /// <summary>
    /// EventHandler wrapper for GameFramework game events. The sender and the GameEventArgs are
    /// forwarded in that order, so a Lua handler is written as (sender, args), or (self, sender,
    /// args) when CallWithSelf is bound.
    /// </summary>
    public class System_EventHandler_GameFramework_Event_GameEventArgs_Event : LuaDelegate
    {
        public System_EventHandler_GameFramework_Event_GameEventArgs_Event(LuaFunction func) : base(func) { }
        public System_EventHandler_GameFramework_Event_GameEventArgs_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(object param0, GameFramework.Event.GameEventArgs param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(object param0, GameFramework.Event.GameEventArgs param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Wraps the resource success callback. Its four values (string, object, float, object) are
    /// forwarded by position, so the Lua function must declare its parameters in exactly this
    /// order.
    /// </summary>
    public class GameFramework_Resource_LoadAssetSuccessCallback_Event : LuaDelegate
    {
        public GameFramework_Resource_LoadAssetSuccessCallback_Event(LuaFunction func) : base(func) { }
        public GameFramework_Resource_LoadAssetSuccessCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, object param1, float param2, object param3)
        {
            func.Call(param0, param1, param2, param3);
        }

        public void CallWithSelf(string param0, object param1, float param2, object param3)
        {
            func.Call(self, param0, param1, param2, param3);
        }
    }

    /// <summary>
    /// Failure counterpart of the wrapper above. The LoadResourceStatus value sits second, between
    /// the two strings, and the trailing object is forwarded last.
    /// </summary>
    public class GameFramework_Resource_LoadAssetFailureCallback_Event : LuaDelegate
    {
        public GameFramework_Resource_LoadAssetFailureCallback_Event(LuaFunction func) : base(func) { }
        public GameFramework_Resource_LoadAssetFailureCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, GameFramework.Resource.LoadResourceStatus param1, string param2, object param3)
        {
            func.Call(param0, param1, param2, param3);
        }

        public void CallWithSelf(string param0, GameFramework.Resource.LoadResourceStatus param1, string param2, object param3)
        {
            func.Call(self, param0, param1, param2, param3);
        }
    }

    /// <summary>
    /// Three-value resource callback (string, float, object). It differs from the success wrapper
    /// in both count and order, so a Lua handler cannot be shared between the two without adjusting
    /// its parameters.
    /// </summary>
    public class GameFramework_Resource_LoadAssetUpdateCallback_Event : LuaDelegate
    {
        public GameFramework_Resource_LoadAssetUpdateCallback_Event(LuaFunction func) : base(func) { }
        public GameFramework_Resource_LoadAssetUpdateCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, float param1, object param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(string param0, float param1, object param2)
        {
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Five-value resource callback: two strings, two ints, then an object.
    /// </summary>
    public class GameFramework_Resource_LoadAssetDependencyAssetCallback_Event : LuaDelegate
    {
        public GameFramework_Resource_LoadAssetDependencyAssetCallback_Event(LuaFunction func) : base(func) { }
        public GameFramework_Resource_LoadAssetDependencyAssetCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, string param1, int param2, int param3, object param4)
        {
            func.Call(param0, param1, param2, param3, param4);
        }

        public void CallWithSelf(string param0, string param1, int param2, int param3, object param4)
        {
            // With self in front, the Lua function receives six arguments; the two ints arrive as
            // the fourth and fifth.
            func.Call(self, param0, param1, param2, param3, param4);
        }
    }

    /// <summary>
    /// Spine TrackEntry callback: the TrackEntry is the only argument passed to Lua.
    /// </summary>
    public class Spine_AnimationState_TrackEntryDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.TrackEntry param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.TrackEntry param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Parameterless callback wrapper for LuaLineChart.OnSuccessDraw; it behaves like
    /// System_Action_Event.
    /// </summary>
    public class UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event : LuaDelegate
    {
        public UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Wraps LoopScrollRect.OnLoadItem: a Transform and then an int are forwarded. It has the same
    /// parameters as System_Action_UnityEngine_Transform_int_Event further down, but it is a
    /// separate class for a separate delegate type.
    /// </summary>
    public class GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event : LuaDelegate
    {
        public GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event(LuaFunction func) : base(func) { }
        public GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Transform param0, int param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(UnityEngine.Transform param0, int param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// DOTween getter for float: the tween calls it to read the current value, so Call returns what
    /// the Lua function yields, read through Invoke&lt;float&gt;. Each DOGetter class here is
    /// followed by the DOSetter class for the same value type.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public float Call()
        {
            return func.Invoke<float>();
        }

        public float CallWithSelf()
        {
            return func.Invoke<float>(self);
        }
    }

    /// <summary>
    /// DOTween setter for float: it receives each new value the tween computes and reads nothing
    /// back. Where the value ends up is decided entirely by the Lua function.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(float param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(float param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for tweens over double values. It has the same structure as the float getter; only
    /// the type given to Invoke differs.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public double Call()
        {
            return func.Invoke<double>();
        }

        public double CallWithSelf()
        {
            return func.Invoke<double>(self);
        }
    }

    /// <summary>
    /// Setter matching the double getter above; it forwards one double per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(double param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(double param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for int tweens; the Lua result is read back as an int.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public int Call()
        {
            return func.Invoke<int>();
        }

        public int CallWithSelf()
        {
            return func.Invoke<int>(self);
        }
    }

    /// <summary>
    /// Setter for int tweens. It has the same parameters as System_Action_int_Event, but it is a
    /// separate class for the DOSetter delegate type.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for uint tweens; Invoke is asked for a uint.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public uint Call()
        {
            return func.Invoke<uint>();
        }

        public uint CallWithSelf()
        {
            return func.Invoke<uint>(self);
        }
    }

    /// <summary>
    /// Setter for uint tweens; it forwards one uint per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(uint param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(uint param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for long tweens; the Lua result is read back as a long.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public long Call()
        {
            return func.Invoke<long>();
        }

        public long CallWithSelf()
        {
            return func.Invoke<long>(self);
        }
    }

    /// <summary>
    /// Setter for long tweens; it forwards one long per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(long param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(long param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for ulong tweens; Invoke is asked for a ulong.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public ulong Call()
        {
            return func.Invoke<ulong>();
        }

        public ulong CallWithSelf()
        {
            return func.Invoke<ulong>(self);
        }
    }

    /// <summary>
    /// Setter for ulong tweens; it forwards one ulong per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(ulong param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(ulong param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for string tweens; the Lua result is read back as a string.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public string Call()
        {
            return func.Invoke<string>();
        }

        public string CallWithSelf()
        {
            return func.Invoke<string>(self);
        }
    }

    /// <summary>
    /// Setter for string tweens; it forwards one string per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(string param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for Vector2 tweens: the Lua function supplies the current Vector2.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector2 Call()
        {
            return func.Invoke<UnityEngine.Vector2>();
        }

        public UnityEngine.Vector2 CallWithSelf()
        {
            return func.Invoke<UnityEngine.Vector2>(self);
        }
    }

    /// <summary>
    /// Setter for Vector2 tweens; it forwards one Vector2 per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for Vector3 tweens: the Lua function supplies the current Vector3.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector3 Call()
        {
            return func.Invoke<UnityEngine.Vector3>();
        }

        public UnityEngine.Vector3 CallWithSelf()
        {
            return func.Invoke<UnityEngine.Vector3>(self);
        }
    }

    /// <summary>
    /// Setter for Vector3 tweens; it forwards one Vector3 per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for Vector4 tweens: the Lua function supplies the current Vector4.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector4 Call()
        {
            return func.Invoke<UnityEngine.Vector4>();
        }

        public UnityEngine.Vector4 CallWithSelf()
        {
            return func.Invoke<UnityEngine.Vector4>(self);
        }
    }

    /// <summary>
    /// Setter for Vector4 tweens; it forwards one Vector4 per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector4 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for Quaternion tweens; Invoke is asked for a UnityEngine.Quaternion.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Quaternion Call()
        {
            return func.Invoke<UnityEngine.Quaternion>();
        }

        public UnityEngine.Quaternion CallWithSelf()
        {
            return func.Invoke<UnityEngine.Quaternion>(self);
        }
    }

    /// <summary>
    /// Setter for Quaternion tweens; it forwards one Quaternion per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Quaternion param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for Color tweens; Invoke is asked for a UnityEngine.Color.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Color Call()
        {
            return func.Invoke<UnityEngine.Color>();
        }

        public UnityEngine.Color CallWithSelf()
        {
            return func.Invoke<UnityEngine.Color>(self);
        }
    }

    /// <summary>
    /// Setter for Color tweens; it forwards one Color per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Color param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for Rect tweens; Invoke is asked for a UnityEngine.Rect.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Rect Call()
        {
            return func.Invoke<UnityEngine.Rect>();
        }

        public UnityEngine.Rect CallWithSelf()
        {
            return func.Invoke<UnityEngine.Rect>(self);
        }
    }

    /// <summary>
    /// Setter for Rect tweens; it forwards one Rect per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Rect param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Getter for RectOffset tweens. RectOffset is a class rather than a struct, so unlike the
    /// other getters in this group, the value read back is an object reference.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.RectOffset Call()
        {
            return func.Invoke<UnityEngine.RectOffset>();
        }

        public UnityEngine.RectOffset CallWithSelf()
        {
            return func.Invoke<UnityEngine.RectOffset>(self);
        }
    }

    /// <summary>
    /// Setter for RectOffset tweens; it forwards one RectOffset reference per call.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.RectOffset param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Parameterless DOTween callback. It has the same shape as System_Action_Event, but it is a
    /// separate class for the TweenCallback delegate type.
    /// </summary>
    public class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// DOTween callback with one int argument. It is forwarded exactly like
    /// System_Action_int_Event.
    /// </summary>
    public class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Unity camera callback: the Camera is the only argument passed to Lua.
    /// </summary>
    public class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Camera param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Three-value Application callback (string, bool, string); the bool is the second Lua
    /// argument, or the third with self.
    /// </summary>
    public class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, bool param1, string param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(string param0, bool param1, string param2)
        {
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Parameterless Application callback; no values cross to Lua except self in CallWithSelf.
    /// </summary>
    public class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Application log callback: two strings and then a LogType enum value are forwarded in order.
    /// </summary>
    public class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Action&lt;bool&gt; wrapper: one bool is forwarded and nothing is read back.
    /// </summary>
    public class System_Action_bool_Event : LuaDelegate
    {
        public System_Action_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(bool param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(bool param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Action&lt;string&gt; wrapper: one string is forwarded and nothing is read back.
    /// </summary>
    public class System_Action_string_Event : LuaDelegate
    {
        public System_Action_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(string param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Func&lt;bool&gt; wrapper: it takes no C# arguments and returns the bool the Lua function
    /// yields.
    /// </summary>
    public class System_Func_bool_Event : LuaDelegate
    {
        public System_Func_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public bool Call()
        {
            // Unlike System_Predicate_int_Event, no value is passed in, so the function's answer
            // can depend only on its own state, or on self when CallWithSelf is used.
            return func.Invoke<bool>();
        }

        public bool CallWithSelf()
        {
            return func.Invoke<bool>(self);
        }
    }

    /// <summary>
    /// AudioClip PCM reader callback: the float array is the only argument forwarded to Lua.
    /// </summary>
    public class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(float[] param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(float[] param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// AudioClip set-position callback: one int is forwarded.
    /// </summary>
    public class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Action&lt;AsyncOperation&gt; wrapper: the AsyncOperation object is passed to Lua.
    /// </summary>
    public class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.AsyncOperation param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.AsyncOperation param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// RectTransform.ReapplyDrivenProperties wrapper: the RectTransform is the only argument.
    /// </summary>
    public class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.RectTransform param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Parameterless Canvas.willRenderCanvases wrapper.
    /// </summary>
    public class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Resource decrypt callback: the Lua function must return a byte array. Its seven inputs are
    /// two strings, three ints, a bool and a byte array, in that order.
    /// </summary>
    public class GameFramework_Resource_DecryptResourceCallback_Event : LuaDelegate
    {
        public GameFramework_Resource_DecryptResourceCallback_Event(LuaFunction func) : base(func) { }
        public GameFramework_Resource_DecryptResourceCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public byte[] Call(string param0, string param1, int param2, int param3, int param4, bool param5, byte[] param6)
        {
            // The byte array parameter is passed last. What comes back is whatever array
            // Invoke<byte[]> obtains from the function's return value.
            return func.Invoke<byte[]>(param0, param1, param2, param3, param4, param5, param6);
        }

        public byte[] CallWithSelf(string param0, string param1, int param2, int param3, int param4, bool param5, byte[] param6)
        {
            // With self, the Lua function receives eight arguments; the input byte array is the
            // eighth.
            return func.Invoke<byte[]>(self, param0, param1, param2, param3, param4, param5, param6);
        }
    }

    /// <summary>
    /// Network callback taking a NetworkChannel and an object. Four wrappers follow for the same
    /// channel type that differ only in their trailing parameters. Binding the wrong one would
    /// shift every argument after the channel.
    /// </summary>
    public class GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event : LuaDelegate
    {
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event(LuaFunction func) : base(func) { }
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(GameFramework.Network.NetworkManager.NetworkChannel param0, object param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(GameFramework.Network.NetworkManager.NetworkChannel param0, object param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Network callback with only the NetworkChannel.
    /// </summary>
    public class GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event : LuaDelegate
    {
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event(LuaFunction func) : base(func) { }
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(GameFramework.Network.NetworkManager.NetworkChannel param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(GameFramework.Network.NetworkManager.NetworkChannel param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Network callback: NetworkChannel, then an int, then an object.
    /// </summary>
    public class GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event : LuaDelegate
    {
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event(LuaFunction func) : base(func) { }
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(GameFramework.Network.NetworkManager.NetworkChannel param0, int param1, object param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(GameFramework.Network.NetworkManager.NetworkChannel param0, int param1, object param2)
        {
            // Example: CallWithSelf(ch, 3, o) calls f(self, ch, 3, o), so the int is the Lua
            // function's third parameter.
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Network callback: NetworkChannel, then an int.
    /// </summary>
    public class GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event : LuaDelegate
    {
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event(LuaFunction func) : base(func) { }
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(GameFramework.Network.NetworkManager.NetworkChannel param0, int param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(GameFramework.Network.NetworkManager.NetworkChannel param0, int param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Network error callback: NetworkChannel, a NetworkErrorCode enum value, then a string,
    /// forwarded in that order.
    /// </summary>
    public class GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event : LuaDelegate
    {
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event(LuaFunction func) : base(func) { }
        public GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(GameFramework.Network.NetworkManager.NetworkChannel param0, GameFramework.Network.NetworkErrorCode param1, string param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(GameFramework.Network.NetworkManager.NetworkChannel param0, GameFramework.Network.NetworkErrorCode param1, string param2)
        {
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Timer trigger callback: an int and then an object are forwarded.
    /// </summary>
    public class GameFramework_Timer_TimerTrigger_Event : LuaDelegate
    {
        public GameFramework_Timer_TimerTrigger_Event(LuaFunction func) : base(func) { }
        public GameFramework_Timer_TimerTrigger_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0, object param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(int param0, object param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// UnityAction&lt;bool&gt; wrapper, the one-argument listener form for bool-valued Unity
    /// events.
    /// </summary>
    public class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(bool param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(bool param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// InputField validation callback that returns a char. It receives the string, an int and the
    /// candidate char, and the Lua function's return value is read back as a char.
    /// </summary>
    public class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public char Call(string param0, int param1, char param2)
        {
            // The result of Invoke<char> is returned directly to the InputField; no check is made
            // on it here.
            return func.Invoke<char>(param0, param1, param2);
        }

        public char CallWithSelf(string param0, int param1, char param2)
        {
            return func.Invoke<char>(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// UnityAction&lt;float&gt; wrapper: one float is forwarded per event.
    /// </summary>
    public class UnityEngine_Events_UnityAction_float_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_float_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(float param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(float param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// UnityAction&lt;string&gt; wrapper: one string is forwarded per event.
    /// </summary>
    public class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(string param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// UnityAction&lt;int&gt; wrapper: one int is forwarded per event.
    /// </summary>
    public class UnityEngine_Events_UnityAction_int_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_int_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// UnityAction&lt;Vector2&gt; wrapper: one Vector2 is forwarded per event.
    /// </summary>
    public class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Action&lt;ScrollFlow_Item&gt; wrapper: the item object is the only argument.
    /// </summary>
    public class System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event : LuaDelegate
    {
        public System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.UI.Extension.ScrollFlow_Item param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.UI.Extension.ScrollFlow_Item param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Action&lt;Transform, int&gt; wrapper. Its parameters match
    /// GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event, but it is a separate class for
    /// the System.Action type.
    /// </summary>
    public class System_Action_UnityEngine_Transform_int_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Transform_int_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Transform_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Transform param0, int param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(UnityEngine.Transform param0, int param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Action&lt;GameObject, int&gt; wrapper: a GameObject and then an int are forwarded.
    /// </summary>
    public class System_Action_UnityEngine_GameObject_int_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_int_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.GameObject param0, int param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(UnityEngine.GameObject param0, int param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Spine UpdateBones callback: the ISkeletonAnimation is the only argument.
    /// </summary>
    public class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
    {
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.ISkeletonAnimation param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.ISkeletonAnimation param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Spine SkeletonRenderer callback: the SkeletonRenderer is the only argument.
    /// </summary>
    public class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.SkeletonRenderer param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.SkeletonRenderer param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Spine mesh generator callback: the MeshGeneratorBuffers object is the only argument.
    /// </summary>
    public class Spine_Unity_MeshGeneratorDelegate_Event : LuaDelegate
    {
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.MeshGeneratorBuffers param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.MeshGeneratorBuffers param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Spine SkeletonRenderer instruction callback: the SkeletonRendererInstruction is forwarded.
    /// </summary>
    public class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.SkeletonRendererInstruction param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.SkeletonRendererInstruction param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Spine event callback: the TrackEntry and then the Spine.Event are forwarded. Unlike
    /// Spine_AnimationState_TrackEntryDelegate_Event, it carries a second argument.
    /// </summary>
    public class Spine_AnimationState_TrackEntryEventDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.TrackEntry param0, Spine.Event param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(Spine.TrackEntry param0, Spine.Event param1)
        {
            // Lua receives (self, entry, event) here, so a colon-syntax Lua method sees entry and
            // event as its two named parameters.
            func.Call(self, param0, param1);
        }
    }
}
