/*
 * Turns a Lua function into a typed C# delegate for two System.Action shapes and four Spine
 * callback types. Each delegate type also gets a stack check and a push helper. Each factory takes
 * func, an optional self table and a flag. A null func yields a do-nothing delegate of the right
 * arity; otherwise a per-type event object wraps func, and one of its two call methods becomes the
 * delegate. The check helper asks TypeChecker whether the Lua value at a stack position fits the
 * delegate type, and the push helper hands a delegate to ToLua.Push so Lua can hold it. The two
 * static fields belong to the whole class, not only to these methods.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory {
    /// <summary>
    /// Factory of each registered delegate type, keyed by the type; filled by Register.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();

    /// <summary>
    /// The instance whose members Register hands to the four registries.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Builds an Action&lt;Transform, int&gt; for Lua. A null func gives a no-op, so callers can
    /// invoke the result without a null test; otherwise flag picks the binding. For example, flag
    /// false with func F binds the target's Call and ignores self, while flag true with F and table
    /// T passes both to the target and binds CallWithSelf.
    /// </summary>
    public System.Action<UnityEngine.Transform, int> System_Action_UnityEngine_Transform_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty two-argument lambda stands in for a missing Lua function, so whoever
            // invokes the Action needs no null check of its own.
            return (param0, param1) => { };
        }

        if (!flag)
        {
            System_Action_UnityEngine_Transform_int_Event target = new System_Action_UnityEngine_Transform_int_Event(func);
            System.Action<UnityEngine.Transform, int> result = target.Call;
            // Stores on the target the MethodInfo of the bound method, read from the delegate just
            // created, so this step has to come after the binding line.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_Transform_int_Event target = new System_Action_UnityEngine_Transform_int_Event(func, self);
            System.Action<UnityEngine.Transform, int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// True when the Lua value at stack index pos can serve as an Action&lt;Transform, int&gt;; the
    /// decision is left entirely to TypeChecker.CheckDelegateType.
    /// </summary>
    bool Check_System_Action_UnityEngine_Transform_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Transform, int>), L, pos);
    }

    /// <summary>
    /// Pushes o onto the Lua stack of state L through ToLua.Push, with no extra handling here.
    /// </summary>
    void Push_System_Action_UnityEngine_Transform_int(IntPtr L, System.Action<UnityEngine.Transform, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same construction for Action&lt;GameObject, int&gt;: a null func gives an empty two-argument
    /// action, otherwise flag picks Call or CallWithSelf on a new event object.
    /// </summary>
    public System.Action<UnityEngine.GameObject, int> System_Action_UnityEngine_GameObject_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (param0, param1) => { };
        }

        if (!flag)
        {
            System_Action_UnityEngine_GameObject_int_Event target = new System_Action_UnityEngine_GameObject_int_Event(func);
            System.Action<UnityEngine.GameObject, int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Only this branch hands self to the event object; with flag false the table is
            // dropped even when it is non-null.
            System_Action_UnityEngine_GameObject_int_Event target = new System_Action_UnityEngine_GameObject_int_Event(func, self);
            System.Action<UnityEngine.GameObject, int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Stack test at pos for Action&lt;GameObject, int&gt;, decided by TypeChecker.
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, int>), L, pos);
    }

    /// <summary>
    /// Pushes the GameObject action onto the stack of L.
    /// </summary>
    void Push_System_Action_UnityEngine_GameObject_int(IntPtr L, System.Action<UnityEngine.GameObject, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Turns a Lua function into a Spine.Unity.UpdateBonesDelegate, which takes one argument; a
    /// null func yields a callback that leaves its argument untouched.
    /// </summary>
    public Spine.Unity.UpdateBonesDelegate Spine_Unity_UpdateBonesDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (param0) => { };
        }

        if (!flag)
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func);
            Spine.Unity.UpdateBonesDelegate result = target.Call;
            // Keeps the MethodInfo of Call on the target, taken from the delegate after binding.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func, self);
            Spine.Unity.UpdateBonesDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// TypeChecker decides whether the value at pos fits UpdateBonesDelegate.
    /// </summary>
    bool Check_Spine_Unity_UpdateBonesDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.UpdateBonesDelegate), L, pos);
    }

    /// <summary>
    /// Pushes an UpdateBonesDelegate onto L.
    /// </summary>
    void Push_Spine_Unity_UpdateBonesDelegate(IntPtr L, Spine.Unity.UpdateBonesDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// SkeletonRenderer.SkeletonRendererDelegate factory, with the same one-argument null fallback
    /// and flag rule as UpdateBonesDelegate.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (param0) => { };
        }

        if (!flag)
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Stack check at pos for SkeletonRendererDelegate.
    /// </summary>
    bool Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a SkeletonRendererDelegate onto L.
    /// </summary>
    void Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// MeshGeneratorDelegate factory; a null func yields a one-argument no-op.
    /// </summary>
    public Spine.Unity.MeshGeneratorDelegate Spine_Unity_MeshGeneratorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (param0) => { };
        }

        if (!flag)
        {
            Spine_Unity_MeshGeneratorDelegate_Event target = new Spine_Unity_MeshGeneratorDelegate_Event(func);
            Spine.Unity.MeshGeneratorDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_MeshGeneratorDelegate_Event target = new Spine_Unity_MeshGeneratorDelegate_Event(func, self);
            Spine.Unity.MeshGeneratorDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Stack check at pos for MeshGeneratorDelegate.
    /// </summary>
    bool Check_Spine_Unity_MeshGeneratorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.MeshGeneratorDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a MeshGeneratorDelegate onto L.
    /// </summary>
    void Push_Spine_Unity_MeshGeneratorDelegate(IntPtr L, Spine.Unity.MeshGeneratorDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// SkeletonRenderer.InstructionDelegate factory: flag true binds CallWithSelf on an event
    /// object built with self, and flag false binds Call on one built from func alone.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.InstructionDelegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (param0) => { };
        }

        if (!flag)
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Stack check at pos for InstructionDelegate.
    /// </summary>
    bool Check_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), L, pos);
    }

    /// <summary>
    /// Pushes an InstructionDelegate onto L.
    /// </summary>
    void Push_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.InstructionDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AnimationState.TrackEntryEventDelegate factory; this Spine delegate takes two arguments, so
    /// its fallback lambda takes two as well.
    /// </summary>
    public Spine.AnimationState.TrackEntryEventDelegate Spine_AnimationState_TrackEntryEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (param0, param1) => { };
        }

        if (!flag)
        {
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func);
            Spine.AnimationState.TrackEntryEventDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func, self);
            Spine.AnimationState.TrackEntryEventDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Stack check at pos for TrackEntryEventDelegate.
    /// </summary>
    bool Check_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryEventDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a TrackEntryEventDelegate onto L.
    /// </summary>
    void Push_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, Spine.AnimationState.TrackEntryEventDelegate o)
    {
        ToLua.Push(L, o);
    }
}
