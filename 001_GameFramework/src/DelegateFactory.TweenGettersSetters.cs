/*
 * Adapts script functions into DOTween DOGetter and DOSetter delegates for a range of value types
 * in DelegateFactory. Each public factory takes a LuaFunction, a LuaTable self and a flag. It
 * builds a per-type event object around them and returns a delegate bound to that object's Call or
 * CallWithSelf, after copying the delegate's MethodInfo into the object's method field. When func
 * is null, no event object is made and a plain lambda is returned instead. Next to each delegate
 * type sit a private Check, which asks TypeChecker.CheckDelegateType about a stack slot, and a
 * private Push, which hands a delegate to ToLua.Push. The regions share no state with one another.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    #region DG.Tweening.Core.DOGetter`1[System.Double]

    /// <summary>
    /// Reports whether the value at stack index pos of L fits DOGetter&lt;double&gt;, as judged by
    /// TypeChecker.CheckDelegateType.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        // typeof here yields the closed type DOGetter<double>, not the open DOGetter<> definition,
        // so the checker is asked only about that exact instantiation.
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
    }

    /// <summary>
    /// Hands an existing delegate back to the script side through ToLua.Push. No event wrapper is
    /// created here, unlike the factory methods.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        // Unlike the factories, no fallback is substituted here. o is passed on exactly as
        // received, so a null o reaches ToLua.Push as null.
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[System.Double]

    /// <summary>
    /// Builds a DOSetter&lt;double&gt; that forwards each value it is given to the script function
    /// func. Every factory below has the same three outcomes: a no-op for null func, a Call binding
    /// when flag is false, and a CallWithSelf binding carrying self when flag is true.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func still yields a non-null delegate. The returned setter throws away every
        // value it receives, so callers can invoke it without a null test.
        if (func == null)
            return (param0) => { };

        // flag alone chooses the binding. When it is false, self is ignored and the delegate binds
        // Call. When it is true, the event also keeps self and the delegate binds CallWithSelf
        // instead.
        if (!flag)
        {
            // The one-argument constructor gives this event func alone. self reaches an event only
            // through the two-argument constructor further down.
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            // Binding target.Call makes target the delegate's Target, so the event object, and the
            // func it was given, stay reachable for as long as the returned delegate does.
            DG.Tweening.Core.DOSetter<double> result = new DG.Tweening.Core.DOSetter<double>(target.Call);
            // The event object receives the MethodInfo of the delegate that wraps its own Call.
            // That value exists only once the delegate has been built, so this line must come
            // after the constructor and before the return. Every factory in this class repeats
            // this order.
            target.method = result.Method;
            // Each call builds a fresh event and delegate. Two calls with the same func therefore
            // return delegates that compare unequal under ==, because their targets are different
            // objects. Code that removes a delegate by equality must keep the instance it first
            // got.
            return result;
        }

        // This branch runs only when flag is true. self is stored on the event as given, and the
        // delegate binds CallWithSelf.
        DG_Tweening_Core_DOSetter_double_Event target1 = new DG_Tweening_Core_DOSetter_double_Event(func, self);
        // self is not tested for null, so a true flag with a null self still lands here and stores
        // null on the event.
        DG.Tweening.Core.DOSetter<double> result1 = new DG.Tweening.Core.DOSetter<double>(target1.CallWithSelf);
        // result1.Method is the MethodInfo of CallWithSelf, while the false branch stores the one
        // for Call, so the method field records which binding the delegate uses.
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// Same check as the others, against DOSetter&lt;double&gt;. The type passed must match the
    /// delegate type the caller is about to read, or a value for a different delegate type could be
    /// accepted.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
    }


    /// <summary>
    /// The parameter is typed DOSetter&lt;double&gt;, so the compiler rejects a
    /// DOGetter&lt;double&gt; passed here, since the two delegate types are unrelated.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[System.Int32]

    /// <summary>
    /// Builds a DOGetter&lt;int&gt; whose value comes from func on every read, with the same null
    /// and flag rules as the setters.
    /// </summary>
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func gives a getter that always returns 0 rather than a null delegate. A reader
        // therefore sees zero, not an exception.
        if (func == null)
            return () => { return 0; };

        // Example: with a non-null func and flag false, each read of the returned getter runs
        // target.Call, and the int that Call returns is the value the reader gets. With flag true,
        // target1.CallWithSelf supplies the value instead.
        if (!flag)
        {
            // The event type is specific to DOGetter<int>. The conversion on the next line
            // compiles only because its Call takes no arguments and returns int, the getter's
            // signature.
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<int> result = new DG.Tweening.Core.DOGetter<int>(target.Call);
            target.method = result.Method;
            return result;
        }

        // The two-argument constructor takes func and self together. In every factory here it is
        // paired with CallWithSelf on the next line, never with Call.
        DG_Tweening_Core_DOGetter_int_Event target1 = new DG_Tweening_Core_DOGetter_int_Event(func, self);
        DG.Tweening.Core.DOGetter<int> result1 = new DG.Tweening.Core.DOGetter<int>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// pos is the stack index of the value being examined. The method adds no test of its own and
    /// returns TypeChecker's answer unchanged.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
    }

    /// <summary>
    /// Pushes an existing DOGetter&lt;int&gt; as it is. Nothing is wrapped or rebuilt on the way
    /// out.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[System.Int32]

    /// <summary>
    /// Worked case: DG_Tweening_Core_DOSetter_int(null, t, true) returns the discarding lambda from
    /// the first test, so neither t nor the true flag is ever read. flag only matters once func is
    /// non-null.
    /// </summary>
    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            // DOSetter<int> takes one int and returns nothing, so this event's Call must have that
            // shape for the conversion to compile. The int getter's event has a no-argument Call
            // instead.
            DG.Tweening.Core.DOSetter<int> result = new DG.Tweening.Core.DOSetter<int>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOSetter_int_Event target1 = new DG_Tweening_Core_DOSetter_int_Event(func, self);
        // When result1 runs, CallWithSelf is invoked on target1, the object that holds both func
        // and self.
        DG.Tweening.Core.DOSetter<int> result1 = new DG.Tweening.Core.DOSetter<int>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// This asks about DOSetter&lt;int&gt;, a different type from the DOGetter&lt;int&gt; checked
    /// above, so the two checks can give different answers for the same slot.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos);
    }


    /// <summary>
    /// This is the opposite direction from the int setter factory. The factory turns a script
    /// function into a delegate, while this sends an existing delegate back out.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<int> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[System.UInt32]

    /// <summary>
    /// Same pattern as the int getter. Only the event type and the uint generic argument change.
    /// </summary>
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        // The literal 0 converts implicitly to uint, the getter's return type.
        if (func == null)
            return () => { return 0; };

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            // Call on the uint event must return uint exactly, because a delegate conversion
            // allows no numeric widening on the return value.
            DG.Tweening.Core.DOGetter<uint> result = new DG.Tweening.Core.DOGetter<uint>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_uint_Event target1 = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
        DG.Tweening.Core.DOGetter<uint> result1 = new DG.Tweening.Core.DOGetter<uint>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        // The generic argument must match this region's type exactly. DOGetter<uint> and
        // DOGetter<int> are distinct delegate types.
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos);
    }

    /// <summary>
    /// Typed for DOGetter&lt;uint&gt;, so a DOGetter&lt;int&gt; cannot be passed here even though
    /// both carry whole numbers.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<uint> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[System.UInt32]

    /// <summary>
    /// Mirrors the int setter. Only the event type and the uint parameter differ.
    /// </summary>
    public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            // The uint a caller passes to result arrives in Call as a uint. This method does no
            // range or sign check on it.
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<uint> result = new DG.Tweening.Core.DOSetter<uint>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOSetter_uint_Event target1 = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
        DG.Tweening.Core.DOSetter<uint> result1 = new DG.Tweening.Core.DOSetter<uint>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// Asks about DOSetter&lt;uint&gt; exactly. A DOSetter&lt;int&gt; is a different delegate type
    /// for this check.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>), L, pos);
    }


    private void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<uint> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[System.Int64]

    /// <summary>
    /// Long getter with the same three outcomes, and the zero fallback typed as long.
    /// </summary>
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        // The literal 0 widens to long, so the fallback getter reports 0L.
        if (func == null)
            return () => { return 0; };

        if (!flag)
        {
            // The long event's Call must return long, matching DOGetter<long>, for this conversion
            // to compile.
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            DG.Tweening.Core.DOGetter<long> result = new DG.Tweening.Core.DOGetter<long>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_long_Event target1 = new DG_Tweening_Core_DOGetter_long_Event(func, self);
        DG.Tweening.Core.DOGetter<long> result1 = new DG.Tweening.Core.DOGetter<long>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// typeof(DOGetter&lt;long&gt;) here must stay in step with the delegate type that the factory
    /// and Push in this region use.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<long> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[System.Int64]

    /// <summary>
    /// Long setter. The fallback discards any long, from long.MinValue to long.MaxValue, without
    /// touching the script side.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            // Each long written through result is handed to target.Call, whose event holds func
            // alone.
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            DG.Tweening.Core.DOSetter<long> result = new DG.Tweening.Core.DOSetter<long>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOSetter_long_Event target1 = new DG_Tweening_Core_DOSetter_long_Event(func, self);
        DG.Tweening.Core.DOSetter<long> result1 = new DG.Tweening.Core.DOSetter<long>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos);
    }


    private void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<long> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[System.UInt64]

    /// <summary>
    /// ULong getter with the same null and flag handling as the long getter, and the fallback typed
    /// as ulong.
    /// </summary>
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        // The literal 0 converts to ulong, so the fallback getter reports 0UL.
        if (func == null)
            return () => { return 0; };

        if (!flag)
        {
            // The ulong event's Call must return ulong. A Call returning long would not convert to
            // DOGetter<ulong>.
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<ulong> result = new DG.Tweening.Core.DOGetter<ulong>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_ulong_Event target1 = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
        DG.Tweening.Core.DOGetter<ulong> result1 = new DG.Tweening.Core.DOGetter<ulong>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<ulong> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[System.UInt64]

    /// <summary>
    /// ULong setter. The fallback discards the value without any conversion.
    /// </summary>
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DG.Tweening.Core.DOSetter<ulong> result = new DG.Tweening.Core.DOSetter<ulong>(target.Call);
            target.method = result.Method;
            return result;
        }

        // CallWithSelf on the ulong event receives each value written through result1, with self
        // already stored on target1.
        DG_Tweening_Core_DOSetter_ulong_Event target1 = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
        DG.Tweening.Core.DOSetter<ulong> result1 = new DG.Tweening.Core.DOSetter<ulong>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos);
    }


    private void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<ulong> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[System.String]

    /// <summary>
    /// String getter. It is the only region here whose fallback is a reference, null, rather than a
    /// zero value. The other getter fallbacks are 0 or the default of a struct.
    /// </summary>
    public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        // The null-func fallback returns null, not an empty string. Code reading this getter must
        // cope with a null result.
        if (func == null)
            return () => { return null; };

        if (!flag)
        {
            // The string event's Call must return string for this conversion to compile.
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            DG.Tweening.Core.DOGetter<string> result = new DG.Tweening.Core.DOGetter<string>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_string_Event target1 = new DG_Tweening_Core_DOGetter_string_Event(func, self);
        DG.Tweening.Core.DOGetter<string> result1 = new DG.Tweening.Core.DOGetter<string>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>), L, pos);
    }

    /// <summary>
    /// Like every Push here, this passes a null DOGetter&lt;string&gt; on as null.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<string> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[System.String]

    /// <summary>
    /// String setter, with the same null and flag handling as the numeric setters.
    /// </summary>
    public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        // The fallback setter ignores the string, including a null one, so nothing reaches the
        // script side.
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            // Each string written through result, null included, is handed to target.Call
            // unchanged by this code.
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DG.Tweening.Core.DOSetter<string> result = new DG.Tweening.Core.DOSetter<string>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOSetter_string_Event target1 = new DG_Tweening_Core_DOSetter_string_Event(func, self);
        DG.Tweening.Core.DOSetter<string> result1 = new DG.Tweening.Core.DOSetter<string>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// Asks about DOSetter&lt;string&gt;. Passing typeof(DOGetter&lt;string&gt;) instead would
    /// check the other half of the pair.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>), L, pos);
    }


    private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<string> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[UnityEngine.Vector2]

    /// <summary>
    /// Vector2 getter. The fallback returns a new default value on each call, so every read gets
    /// its own (0, 0) copy.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        // default(Vector2) is (0, 0), which is what this getter reports when func is null.
        if (func == null)
            return () => { return default(UnityEngine.Vector2); };

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
        DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result1 = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[UnityEngine.Vector2]

    /// <summary>
    /// Vector2 setter. A Vector2 is a struct passed by value, so the event's Call receives a copy,
    /// and nothing done to that copy changes the caller's vector.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.Call);
            target.method = result.Method;
            return result;
        }

        // CallWithSelf takes the same single Vector2 argument as Call. self travels on target1,
        // not through the delegate's parameters.
        DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
        DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result1 = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// Must name DOSetter&lt;UnityEngine.Vector2&gt; exactly. The Vector3 setter is a separate
    /// delegate type, checked in its own region.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
    }


    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[UnityEngine.Vector3]

    /// <summary>
    /// Vector3 getter, with the same flow as the Vector2 getter and a three-component fallback.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        // default(Vector3) is (0, 0, 0), which is what this getter reports when func is null.
        if (func == null)
            return () => { return default(UnityEngine.Vector3); };

        if (!flag)
        {
            // The Vector3 event's Call must return Vector3 itself. Delegate conversion applies no
            // user-defined conversions to the return value, so a Vector2-returning Call would not
            // bind.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
        DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result1 = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[UnityEngine.Vector3]

    /// <summary>
    /// Vector3 setter. It copies by value in the same way as the Vector2 setter, since Vector3 is
    /// also a struct.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }

        // On the true-flag path, the Vector3 copy reaches target1.CallWithSelf, which holds both
        // func and self.
        DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
        DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result1 = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }


    /// <summary>
    /// Passes the DOSetter&lt;UnityEngine.Vector3&gt; on as given, with no null fallback.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[UnityEngine.Vector4]

    /// <summary>
    /// Vector4 getter, with the same flow as the other vector getters and four zero components on
    /// the fallback.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        // default(Vector4) is (0, 0, 0, 0), which is what this getter reports when func is null.
        if (func == null)
            return () => { return default(UnityEngine.Vector4); };

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target.Call);
            target.method = result.Method;
            return result;
        }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
        DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result1 = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// typeof(DOGetter&lt;UnityEngine.Vector4&gt;) must match both the delegate this region's
    /// factory builds and the one its Push accepts.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }
    #endregion



    #region DG.Tweening.Core.DOSetter`1[UnityEngine.Vector4]

    /// <summary>
    /// Vector4 setter. As with the other struct setters, the value arrives as a copy.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return (param0) => { };

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target.Call);
            target.method = result.Method;
            return result;
        }

        // CallWithSelf on the Vector4 event takes one Vector4, the same as Call. The branches
        // differ only in the state stored on the event.
        DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
        DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result1 = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
    }


    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }
    #endregion

    #region DG.Tweening.Core.DOGetter`1[UnityEngine.Quaternion]

    /// <summary>
    /// Builds a DOGetter&lt;Quaternion&gt; from func with the same null and flag rules as the other
    /// getters. Only the zero fallback above differs in meaning from the vector cases.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        // default(Quaternion) has all four components zero, (0, 0, 0, 0). That is not the identity
        // rotation (0, 0, 0, 1), so a null func makes this getter report a zero quaternion rather
        // than "no rotation".
        if (func == null)
            return () => { return default(UnityEngine.Quaternion); };

        // A non-null func skips the zero fallback entirely, so the zero quaternion above comes
        // only from the null path.
        if (!flag)
        {
            // The Quaternion event's Call must return Quaternion to match
            // DOGetter<UnityEngine.Quaternion>.
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.Call);
            target.method = result.Method;
            return result;
        }

        // With flag true, the Quaternion event keeps self, and each read runs CallWithSelf on it.
        DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
        DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result1 = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target1.CallWithSelf);
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// Asks only about DOGetter&lt;UnityEngine.Quaternion&gt;, the exact closed type that typeof
    /// gives the checker.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        // Hands the Quaternion getter to ToLua.Push unchanged. A null o is passed on as null.
        ToLua.Push(L, o);
    }
    #endregion
}
