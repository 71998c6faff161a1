/*
 * Converts Lua functions into typed .NET delegates and takes such delegates back out of multicast
 * chains. CreateDelegate looks up the factory registered in dict for the requested delegate type.
 * It reuses a LuaDelegate that the function's LuaState already holds for the same function (and
 * self table), or else calls the factory and registers the new target with that state. Each
 * per-type factory returns a do-nothing delegate when func is null; otherwise it wraps func in an
 * _Event object, binds its Call or CallWithSelf, and stores the bound MethodInfo in target.method
 * for later rebuilding. RemoveDelegate unlinks a Lua-backed entry and hands its Lua references to
 * the state's delayed disposal, while the Check_ and Push_ helpers forward to TypeChecker and
 * ToLua.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;
using GameFramework.UI.Extension;

public partial class DelegateFactory {
	/// <summary>
	/// Builds a delegate of type t that runs func with no self table. Calling it twice for the same
	/// func returns delegates bound to the same target object and method, so .NET delegate equality
	/// treats them as equal. For example, creating a System.Action for f twice and doing a -=
	/// second removes the entry added through the first.
	/// </summary>
	public static Delegate CreateDelegate(Type t, LuaFunction func = null) {
		DelegateCreate create = null;

		// Every delegate type must be registered in dict before use; an unregistered type raises a
		// LuaException naming the type rather than returning null.
		if (!dict.TryGetValue(t, out create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
		}

		// Casting to object makes this a plain reference check, so any equality operator defined
		// on LuaFunction is bypassed.
		if ((object)func != null)
		{
			LuaState state = func.GetLuaState();			
			// Asks the owning LuaState whether a target was already created for this function
			// without a self table.
			LuaDelegate target = state.GetLuaDelegate(func);
				
			if (target != null)
			{				
				// Rebuilds a delegate on the cached target using the MethodInfo the factory stored
				// in target.method, instead of allocating a new wrapper.
				return Delegate.CreateDelegate(t, target, target.method);
			}
			else
			{
				// flag false makes the factory bind the wrapper's Call, which passes no self; self
				// is therefore given as null.
				Delegate obj = create(func, null, false);
				target = obj.Target as LuaDelegate;
				// Registers the new target under func so the next request for the same function
				// takes the reuse branch above.
				state.AddLuaDelegate(target, func);
				return obj;
			}
		}

		// With no function the factory returns its do-nothing default, and nothing is registered
		// with any state.
		return create(null, null, false);
	}

	/// <summary>
	/// Same as the overload above, but the cache is keyed by both func and self, so one function
	/// paired with two different tables yields two distinct targets and two unequal delegates.
	/// </summary>
	public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
	{
		DelegateCreate create = null;

		if (!dict.TryGetValue(t, out create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
		}

		if ((object)func != null)
		{
			LuaState state = func.GetLuaState();
			LuaDelegate target = state.GetLuaDelegate(func, self);
				
			if (target != null)
			{				
				return Delegate.CreateDelegate(t, target, target.method);
			}
			else
			{
				// flag true makes the factory bind CallWithSelf, so self is passed through to the
				// Lua call.
				Delegate obj = create(func, self, true);
				target = obj.Target as LuaDelegate;
				state.AddLuaDelegate(target, func, self);
				return obj;
			}
		}

		// When func is null the self table is dropped; the factories test func before flag, so a
		// do-nothing delegate comes back.
		return create(null, null, true);
	}

	/// <summary>
	/// Removes from obj the first invocation-list entry whose Lua target wraps func and returns the
	/// resulting delegate. Only one entry is removed, so a function added twice still has one entry
	/// left afterwards. If nothing matches, obj is returned unchanged. func must not be null, since
	/// its LuaState is read before the search.
	/// </summary>
	public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
	{
		LuaState state = func.GetLuaState();
		Delegate[] ds = obj.GetInvocationList();

		for (int i = 0; i < ds.Length; i++)
		{
			LuaDelegate ld = ds[i].Target as LuaDelegate;

			if (ld != null && ld.func == func)
			{
				// Delegate.Remove yields null when it removes the only entry, so callers may
				// receive null back.
				obj = Delegate.Remove(obj, ds[i]);
				// Only the function reference is handed to delayed disposal here; a self table
				// held by the same target is not passed.
				state.DelayDispose(ld.func);
				break;
			}
		}

		return obj;
	}

	/// <summary>
	/// Removes dg from obj. A delegate whose target is not a LuaDelegate is removed with ordinary
	/// Delegate.Remove and nothing is disposed. For a Lua-backed dg the entry is matched by its
	/// target object rather than by the delegate instance. This works for a rebuilt delegate,
	/// because CreateDelegate hands out the same target for the same func and self.
	/// </summary>
	public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
	{
		LuaDelegate ld = dg.Target as LuaDelegate;

		if (ld == null)
		{
			obj = Delegate.Remove(obj, dg);
			return obj;
		}

		// The state is taken from dg's function, so dg's target must hold a function.
		LuaState state = ld.func.GetLuaState();
		Delegate[] ds = obj.GetInvocationList();


		for (int i = 0; i < ds.Length; i++)
		{
			LuaDelegate cur = ds[i].Target as LuaDelegate;

			// Only the first entry sharing the target is removed and the loop stops there; obj is
			// returned unchanged when no entry matches.
			if (cur != null && cur == ld)
			{
				obj = Delegate.Remove(obj, ds[i]);
				// Both the function and the self table of the removed target go to delayed
				// disposal.
				state.DelayDispose(cur.func);
				state.DelayDispose(cur.self);
				break;
			}
		}

		return obj;
	}

    /// <summary>
    /// Factory for System.Action, called through dict by CreateDelegate. The flag chooses between
    /// Call, which invokes func alone, and CallWithSelf, which also passes self.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null function yields an empty lambda, so callers can invoke the result without a
            // null check.
            return () => { };
        }

        if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);            
            System.Action result = target.Call;
            // Storing the bound method lets CreateDelegate later rebuild an equal delegate from
            // the cached target alone; without it the reuse branch would have no method to bind.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func,self);            
            System.Action result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos can be converted to System.Action, leaving
    /// the decision to TypeChecker.
    /// </summary>
    bool Check_System_Action(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Pushes the delegate onto the Lua stack at L through ToLua.
    /// </summary>
    void Push_System_Action(IntPtr L,System.Action o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UnityAction with the same null, Call and CallWithSelf branches as the
    /// System.Action factory.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return () => { };
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);            
            UnityEngine.Events.UnityAction result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func,self);            
            UnityEngine.Events.UnityAction result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_UnityEngine_Events_UnityAction(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(IntPtr L,UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for a UnityAction taking BaseEventData; the Lua function receives that event data as
    /// its argument.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The default accepts the event data and ignores it.
            return (UnityEngine.EventSystems.BaseEventData param0) => { };
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func);            
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func,self);            
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L,UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Predicate of int, whose wrapper must return the Lua function's result as a bool.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function the predicate rejects every value, returning false for any input.
            return (int param0) => { return false; };
        }

        if (!flag)
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);            
            System.Predicate<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func,self);            
            System.Predicate<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_System_Predicate_int(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    void Push_System_Predicate_int(IntPtr L,System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action of int; the integer argument is forwarded to the Lua function.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0) => { };
        }

        if (!flag)
        {
            System_Action_int_Event target = new System_Action_int_Event(func);            
            System.Action<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_int_Event target = new System_Action_int_Event(func,self);            
            System.Action<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_System_Action_int(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    void Push_System_Action_int(IntPtr L,System.Action<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Comparison of int used to order two integers through a Lua function.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The default returns 0 for any pair, so every two values compare as equal.
            return (int param0,int param1) => { return 0; };
        }

        if (!flag)
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);            
            System.Comparison<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func,self);            
            System.Comparison<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_System_Comparison_int(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    void Push_System_Comparison_int(IntPtr L,System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Func of int to int; the wrapper returns the Lua function's result as an int.
    /// </summary>
    public System.Func<int,int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no function every input maps to 0, for example 7 gives 0.
            return (int param0) => { return 0; };
        }

        if (!flag)
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);            
            System.Func<int,int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func,self);            
            System.Func<int,int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_System_Func_int_int(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int,int>), L, pos);
    }

    void Push_System_Func_int_int(IntPtr L,System.Func<int,int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for EventHandler of GameEventArgs, passing the sender and the event arguments to
    /// Lua.
    /// </summary>
    public System.EventHandler<GameFramework.Event.GameEventArgs> System_EventHandler_GameFramework_Event_GameEventArgs(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The default ignores both sender and arguments, so a null function can be subscribed
            // without effect.
            return (object param0,GameFramework.Event.GameEventArgs param1) => { };
        }

        if (!flag)
        {
            System_EventHandler_GameFramework_Event_GameEventArgs_Event target = new System_EventHandler_GameFramework_Event_GameEventArgs_Event(func);            
            System.EventHandler<GameFramework.Event.GameEventArgs> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_EventHandler_GameFramework_Event_GameEventArgs_Event target = new System_EventHandler_GameFramework_Event_GameEventArgs_Event(func,self);            
            System.EventHandler<GameFramework.Event.GameEventArgs> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_System_EventHandler_GameFramework_Event_GameEventArgs(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.EventHandler<GameFramework.Event.GameEventArgs>), L, pos);
    }

    void Push_System_EventHandler_GameFramework_Event_GameEventArgs(IntPtr L,System.EventHandler<GameFramework.Event.GameEventArgs> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the asset-load success callback with four parameters: a string, an object, a
    /// float and a second object.
    /// </summary>
    public GameFramework.Resource.LoadAssetSuccessCallback GameFramework_Resource_LoadAssetSuccessCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The default accepts all four arguments and does nothing.
            return (string param0,object param1,float param2,object param3) => { };
        }

        if (!flag)
        {
            GameFramework_Resource_LoadAssetSuccessCallback_Event target = new GameFramework_Resource_LoadAssetSuccessCallback_Event(func);            
            GameFramework.Resource.LoadAssetSuccessCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            GameFramework_Resource_LoadAssetSuccessCallback_Event target = new GameFramework_Resource_LoadAssetSuccessCallback_Event(func,self);            
            GameFramework.Resource.LoadAssetSuccessCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_GameFramework_Resource_LoadAssetSuccessCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(GameFramework.Resource.LoadAssetSuccessCallback), L, pos);
    }

    void Push_GameFramework_Resource_LoadAssetSuccessCallback(IntPtr L,GameFramework.Resource.LoadAssetSuccessCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the asset-load failure callback, whose second parameter is a LoadResourceStatus
    /// value.
    /// </summary>
    public GameFramework.Resource.LoadAssetFailureCallback GameFramework_Resource_LoadAssetFailureCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (string param0,GameFramework.Resource.LoadResourceStatus param1,string param2,object param3) => { };
        }

        if (!flag)
        {
            GameFramework_Resource_LoadAssetFailureCallback_Event target = new GameFramework_Resource_LoadAssetFailureCallback_Event(func);            
            GameFramework.Resource.LoadAssetFailureCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            GameFramework_Resource_LoadAssetFailureCallback_Event target = new GameFramework_Resource_LoadAssetFailureCallback_Event(func,self);            
            GameFramework.Resource.LoadAssetFailureCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_GameFramework_Resource_LoadAssetFailureCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(GameFramework.Resource.LoadAssetFailureCallback), L, pos);
    }

    void Push_GameFramework_Resource_LoadAssetFailureCallback(IntPtr L,GameFramework.Resource.LoadAssetFailureCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the asset-load update callback taking a string, a float and an object.
    /// </summary>
    public GameFramework.Resource.LoadAssetUpdateCallback GameFramework_Resource_LoadAssetUpdateCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (string param0,float param1,object param2) => { };
        }

        if (!flag)
        {
            GameFramework_Resource_LoadAssetUpdateCallback_Event target = new GameFramework_Resource_LoadAssetUpdateCallback_Event(func);            
            GameFramework.Resource.LoadAssetUpdateCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            GameFramework_Resource_LoadAssetUpdateCallback_Event target = new GameFramework_Resource_LoadAssetUpdateCallback_Event(func,self);            
            GameFramework.Resource.LoadAssetUpdateCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_GameFramework_Resource_LoadAssetUpdateCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(GameFramework.Resource.LoadAssetUpdateCallback), L, pos);
    }

    void Push_GameFramework_Resource_LoadAssetUpdateCallback(IntPtr L,GameFramework.Resource.LoadAssetUpdateCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the dependency-asset callback, which takes two strings, two ints and an object.
    /// </summary>
    public GameFramework.Resource.LoadAssetDependencyAssetCallback GameFramework_Resource_LoadAssetDependencyAssetCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (string param0,string param1,int param2,int param3,object param4) => { };
        }

        if (!flag)
        {
            GameFramework_Resource_LoadAssetDependencyAssetCallback_Event target = new GameFramework_Resource_LoadAssetDependencyAssetCallback_Event(func);            
            GameFramework.Resource.LoadAssetDependencyAssetCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            GameFramework_Resource_LoadAssetDependencyAssetCallback_Event target = new GameFramework_Resource_LoadAssetDependencyAssetCallback_Event(func,self);            
            GameFramework.Resource.LoadAssetDependencyAssetCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_GameFramework_Resource_LoadAssetDependencyAssetCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(GameFramework.Resource.LoadAssetDependencyAssetCallback), L, pos);
    }

    void Push_GameFramework_Resource_LoadAssetDependencyAssetCallback(IntPtr L,GameFramework.Resource.LoadAssetDependencyAssetCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the Spine track entry delegate; the Lua function receives a TrackEntry.
    /// </summary>
    public Spine.AnimationState.TrackEntryDelegate Spine_AnimationState_TrackEntryDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (Spine.TrackEntry param0) => { };
        }

        if (!flag)
        {
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func);            
            Spine.AnimationState.TrackEntryDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func,self);            
            Spine.AnimationState.TrackEntryDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_Spine_AnimationState_TrackEntryDelegate(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryDelegate), L, pos);
    }

    void Push_Spine_AnimationState_TrackEntryDelegate(IntPtr L,Spine.AnimationState.TrackEntryDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the line chart's OnSuccessDraw delegate, which takes no arguments.
    /// </summary>
    public UnityEngine.UI.LuaLineChart.OnSuccessDraw UnityEngine_UI_LuaLineChart_OnSuccessDraw(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // An empty lambda is returned when func is null, as with System.Action.
            return () => { };
        }

        if (!flag)
        {
            UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event target = new UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event(func);            
            UnityEngine.UI.LuaLineChart.OnSuccessDraw result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event target = new UnityEngine_UI_LuaLineChart_OnSuccessDraw_Event(func,self);            
            UnityEngine.UI.LuaLineChart.OnSuccessDraw result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_UnityEngine_UI_LuaLineChart_OnSuccessDraw(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.LuaLineChart.OnSuccessDraw), L, pos);
    }

    void Push_UnityEngine_UI_LuaLineChart_OnSuccessDraw(IntPtr L,UnityEngine.UI.LuaLineChart.OnSuccessDraw o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the loop scroll rect's OnLoadItem delegate, which passes a Transform and an int
    /// to Lua.
    /// </summary>
    public GameFramework.UI.Extension.LoopScrollRect.OnLoadItem GameFramework_UI_Extension_LoopScrollRect_OnLoadItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The default ignores both the Transform and the int.
            return (UnityEngine.Transform param0,int param1) => { };
        }

        if (!flag)
        {
            GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event target = new GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event(func);            
            GameFramework.UI.Extension.LoopScrollRect.OnLoadItem result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event target = new GameFramework_UI_Extension_LoopScrollRect_OnLoadItem_Event(func,self);            
            GameFramework.UI.Extension.LoopScrollRect.OnLoadItem result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_GameFramework_UI_Extension_LoopScrollRect_OnLoadItem(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(GameFramework.UI.Extension.LoopScrollRect.OnLoadItem), L, pos);
    }

    void Push_GameFramework_UI_Extension_LoopScrollRect_OnLoadItem(IntPtr L,GameFramework.UI.Extension.LoopScrollRect.OnLoadItem o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for a DOTween float getter; the wrapper must return the Lua function's result as a
    /// float.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function the getter always reports 0f.
            return () => { return 0f; };
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);            
            DG.Tweening.Core.DOGetter<float> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func,self);            
            DG.Tweening.Core.DOGetter<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L,DG.Tweening.Core.DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for a DOTween float setter that hands each float to the Lua function.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The default setter discards the value it receives.
            return (float param0) => { };
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);            
            DG.Tweening.Core.DOSetter<float> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func,self);            
            DG.Tweening.Core.DOSetter<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }

    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L,DG.Tweening.Core.DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for a DOTween double getter, built like the float getter above.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The integer literal 0 is converted to the double 0.0 returned by the default getter.
            return () => { return 0; };
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);            
            DG.Tweening.Core.DOGetter<double> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag true the getter calls CallWithSelf, so the Lua function also receives
            // self.
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func,self);            
            DG.Tweening.Core.DOGetter<double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }        
    }
}
