/*
 * Extends the same Lua-to-delegate bridge to several callback kinds: Unity layout and canvas
 * callbacks, resource decryption, network channel events, timer triggers, UnityEvent actions,
 * input validation and a scroll item callback. Every delegate type gets the same trio: a public
 * factory that wraps a LuaFunction, a private check that tests a Lua stack slot against the type,
 * and a private push that sends a delegate back to Lua. These factories build each delegate with
 * an explicit constructor call, which behaves the same as a plain method-group assignment. Where
 * the delegate has a return type, a null func gets a default result: null for the decrypt callback
 * and '\0' for the input validator.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Wraps a Lua function as a RectTransform.ReapplyDrivenProperties callback taking one
	/// argument. A null func returns an empty handler, so the caller always gets a usable delegate.
	/// Otherwise flag chooses between Call and CallWithSelf on a fresh event object.
	/// </summary>
	public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.RectTransform.ReapplyDrivenProperties((param0) =>
			{
			}
			);
		}
		else
		{
			// With flag false, self is never passed on, even if the caller supplied a table; only
			// func reaches the event object.
			if (!flag)
			{
				DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
				UnityEngine.RectTransform.ReapplyDrivenProperties result = new UnityEngine.RectTransform.ReapplyDrivenProperties(target.Call);
				// Records on the target the MethodInfo of the bound Call, read from the delegate
				// just created, so it must follow the constructor line.
				target.method = result.Method;
				return result;
			}
			else
			{
				// With flag true, both func and self go to the event object, and the delegate
				// binds CallWithSelf instead of Call.
				DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func,self);
				UnityEngine.RectTransform.ReapplyDrivenProperties result = new UnityEngine.RectTransform.ReapplyDrivenProperties(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Lets the binding layer test whether the Lua value at stack index pos can become a
	/// ReapplyDrivenProperties; TypeChecker makes the decision.
	/// </summary>
	private Boolean Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties),L,pos);
	}

	/// <summary>
	/// Sends an existing ReapplyDrivenProperties delegate to Lua through ToLua.Push on state L.
	/// </summary>
	private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Produces a Canvas.WillRenderCanvases handler, which takes no arguments, so the null-func
	/// fallback is a parameterless empty lambda.
	/// </summary>
	public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.Canvas.WillRenderCanvases(() =>
			{
			}
			);
		}
		else
		{
			// Same branch rule as above: false binds Call on an event built from func only, and
			// true binds CallWithSelf on one built from func and self.
			if (!flag)
			{
				DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event target = new DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event(func);
				UnityEngine.Canvas.WillRenderCanvases result = new UnityEngine.Canvas.WillRenderCanvases(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event target = new DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event(func,self);
				UnityEngine.Canvas.WillRenderCanvases result = new UnityEngine.Canvas.WillRenderCanvases(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for WillRenderCanvases, handed to TypeChecker.
	/// </summary>
	private Boolean Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Canvas.WillRenderCanvases),L,pos);
	}

	/// <summary>
	/// Pushes a WillRenderCanvases delegate onto L through ToLua.Push.
	/// </summary>
	private void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Builds a GameFramework.Resource.DecryptResourceCallback from Lua. Unlike the void callbacks
	/// here, this delegate returns a value, so even the fallback for a null func must return
	/// something.
	/// </summary>
	public GameFramework.Resource.DecryptResourceCallback GameFramework_Resource_DecryptResourceCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.Resource.DecryptResourceCallback((param0,param1,param2,param3,param4,param5,param6) =>
			{
				// With no Lua function, all seven arguments are ignored and the callback returns
				// null.
				return null;
			}
			);
		}
		else
		{
			// With a Lua function and no self, the event object's Call serves as the decrypt
			// callback, so whatever Call returns becomes the callback's result.
			if (!flag)
			{
				DelegateFactory.GameFramework_Resource_DecryptResourceCallback_Event target = new DelegateFactory.GameFramework_Resource_DecryptResourceCallback_Event(func);
				GameFramework.Resource.DecryptResourceCallback result = new GameFramework.Resource.DecryptResourceCallback(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				// With self, CallWithSelf is bound instead, and the next line records its
				// MethodInfo on the target.
				DelegateFactory.GameFramework_Resource_DecryptResourceCallback_Event target = new DelegateFactory.GameFramework_Resource_DecryptResourceCallback_Event(func,self);
				GameFramework.Resource.DecryptResourceCallback result = new GameFramework.Resource.DecryptResourceCallback(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Checks the Lua stack slot pos against DecryptResourceCallback using TypeChecker.
	/// </summary>
	private Boolean Check_GameFramework_Resource_DecryptResourceCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.Resource.DecryptResourceCallback),L,pos);
	}

	/// <summary>
	/// Pushes a DecryptResourceCallback onto the Lua stack of L.
	/// </summary>
	private void Push_GameFramework_Resource_DecryptResourceCallback(IntPtr L, GameFramework.Resource.DecryptResourceCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Creates a GameFrameworkAction over a NetworkChannel and an object; the NetworkChannel
	/// factories that follow differ from it only in their argument lists and the matching fallback
	/// lambda.
	/// </summary>
	public GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object> GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object>((param0,param1) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				// Event object holding only func; its Call becomes the action.
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event(func);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object_Event(func,self);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// TypeChecker decides whether the Lua value at pos can be used as this (NetworkChannel,
	/// object) action.
	/// </summary>
	private Boolean Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object>),L,pos);
	}

	/// <summary>
	/// Pushes the (NetworkChannel, object) action onto L through ToLua.Push.
	/// </summary>
	private void Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object(IntPtr L, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,object> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Single-argument NetworkChannel action; a null func yields an action that ignores the
	/// channel.
	/// </summary>
	public GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel> GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event(func);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				// With self, the table is stored alongside func and CallWithSelf is bound.
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_Event(func,self);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for the one-argument NetworkChannel action.
	/// </summary>
	private Boolean Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>),L,pos);
	}

	/// <summary>
	/// Pushes the one-argument NetworkChannel action to Lua.
	/// </summary>
	private void Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel(IntPtr L, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Three-argument variant taking a NetworkChannel, an int and an object; the fallback lambda
	/// accepts and drops all three.
	/// </summary>
	public GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object> GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object>((param0,param1,param2) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event(func);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object_Event(func,self);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// The type passed to TypeChecker must match this factory's return type exactly, or the check
	/// and the factory would disagree about which Lua values are accepted.
	/// </summary>
	private Boolean Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object>),L,pos);
	}

	/// <summary>
	/// Pushes the (NetworkChannel, int, object) action onto L.
	/// </summary>
	private void Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object(IntPtr L, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int,object> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Two-argument variant with an int in place of the object; a null func gives a no-op of the
	/// same shape.
	/// </summary>
	public GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int> GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int>((param0,param1) =>
			{
			}
			);
		}
		else
		{
			// Without self, only func is stored and Call is bound.
			if (!flag)
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event(func);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_Event(func,self);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for the (NetworkChannel, int) action.
	/// </summary>
	private Boolean Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int>),L,pos);
	}

	/// <summary>
	/// Pushes the (NetworkChannel, int) action onto L.
	/// </summary>
	private void Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int(IntPtr L, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,int> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Action over a NetworkChannel, a NetworkErrorCode and a string. A null func yields a handler
	/// that discards all three values, so in that case the channel, code and message go nowhere.
	/// </summary>
	public GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string> GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string>((param0,param1,param2) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event(func);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				// With self, the self table travels with func into the event object and
				// CallWithSelf is bound.
				DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event target = new DelegateFactory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string_Event(func,self);
				GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string> result = new GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Checks pos against the (NetworkChannel, NetworkErrorCode, string) action type.
	/// </summary>
	private Boolean Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string>),L,pos);
	}

	/// <summary>
	/// Pushes that three-argument action onto L.
	/// </summary>
	private void Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string(IntPtr L, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel,GameFramework.Network.NetworkErrorCode,string> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Builds a GameFramework.Timer.TimerTrigger, a two-argument callback; a null func gives a
	/// trigger that does nothing when fired.
	/// </summary>
	public GameFramework.Timer.TimerTrigger GameFramework_Timer_TimerTrigger(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new GameFramework.Timer.TimerTrigger((param0,param1) =>
			{
			}
			);
		}
		else
		{
			// With flag false, the event object is built from func alone and Call is bound.
			if (!flag)
			{
				DelegateFactory.GameFramework_Timer_TimerTrigger_Event target = new DelegateFactory.GameFramework_Timer_TimerTrigger_Event(func);
				GameFramework.Timer.TimerTrigger result = new GameFramework.Timer.TimerTrigger(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.GameFramework_Timer_TimerTrigger_Event target = new DelegateFactory.GameFramework_Timer_TimerTrigger_Event(func,self);
				GameFramework.Timer.TimerTrigger result = new GameFramework.Timer.TimerTrigger(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for TimerTrigger.
	/// </summary>
	private Boolean Check_GameFramework_Timer_TimerTrigger(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(GameFramework.Timer.TimerTrigger),L,pos);
	}

	/// <summary>
	/// Pushes a TimerTrigger delegate onto L.
	/// </summary>
	private void Push_GameFramework_Timer_TimerTrigger(IntPtr L, GameFramework.Timer.TimerTrigger o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Wraps a Lua function as a UnityAction&lt;bool&gt;. This is the first of several UnityAction
	/// factories that differ only in their argument type.
	/// </summary>
	public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.Events.UnityAction<bool>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.UnityEngine_Events_UnityAction_bool_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_bool_Event(func);
				UnityEngine.Events.UnityAction<bool> result = new UnityEngine.Events.UnityAction<bool>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_Events_UnityAction_bool_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_bool_Event(func,self);
				UnityEngine.Events.UnityAction<bool> result = new UnityEngine.Events.UnityAction<bool>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for UnityAction&lt;bool&gt;.
	/// </summary>
	private Boolean Check_UnityEngine_Events_UnityAction_bool(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>),L,pos);
	}

	/// <summary>
	/// Pushes a UnityAction&lt;bool&gt; onto L.
	/// </summary>
	private void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<bool> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Builds an InputField.OnValidateInput from Lua. The delegate receives the text, the insertion
	/// index and the typed character, and returns the character to insert, so the fallback has to
	/// pick one.
	/// </summary>
	public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.UI.InputField.OnValidateInput((param0,param1,param2) =>
			{
				// Unity's InputField drops a character when the validator returns '\0', so a null
				// func yields a validator that rejects every typed character rather than letting
				// input through.
				return '\0';
			}
			);
		}
		else
		{
			// With a Lua function and no self, Call's return value becomes the validated
			// character.
			if (!flag)
			{
				DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event target = new DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event(func);
				UnityEngine.UI.InputField.OnValidateInput result = new UnityEngine.UI.InputField.OnValidateInput(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event target = new DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event(func,self);
				UnityEngine.UI.InputField.OnValidateInput result = new UnityEngine.UI.InputField.OnValidateInput(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for OnValidateInput.
	/// </summary>
	private Boolean Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput),L,pos);
	}

	/// <summary>
	/// Pushes an OnValidateInput delegate onto L.
	/// </summary>
	private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// UnityAction&lt;float&gt; factory, with the same null and flag handling as the bool version.
	/// </summary>
	public UnityEngine.Events.UnityAction<float> UnityEngine_Events_UnityAction_float(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.Events.UnityAction<float>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.UnityEngine_Events_UnityAction_float_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_float_Event(func);
				UnityEngine.Events.UnityAction<float> result = new UnityEngine.Events.UnityAction<float>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_Events_UnityAction_float_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_float_Event(func,self);
				UnityEngine.Events.UnityAction<float> result = new UnityEngine.Events.UnityAction<float>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for UnityAction&lt;float&gt;.
	/// </summary>
	private Boolean Check_UnityEngine_Events_UnityAction_float(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<float>),L,pos);
	}

	/// <summary>
	/// Pushes a UnityAction&lt;float&gt; onto L.
	/// </summary>
	private void Push_UnityEngine_Events_UnityAction_float(IntPtr L, UnityEngine.Events.UnityAction<float> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// UnityAction&lt;string&gt; factory; a null func gives a handler that ignores the string,
	/// whether or not it is null.
	/// </summary>
	public UnityEngine.Events.UnityAction<string> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.Events.UnityAction<string>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.UnityEngine_Events_UnityAction_string_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_string_Event(func);
				UnityEngine.Events.UnityAction<string> result = new UnityEngine.Events.UnityAction<string>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_Events_UnityAction_string_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_string_Event(func,self);
				UnityEngine.Events.UnityAction<string> result = new UnityEngine.Events.UnityAction<string>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for UnityAction&lt;string&gt;.
	/// </summary>
	private Boolean Check_UnityEngine_Events_UnityAction_string(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string>),L,pos);
	}

	/// <summary>
	/// Pushes a UnityAction&lt;string&gt; onto L.
	/// </summary>
	private void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityEngine.Events.UnityAction<string> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// UnityAction&lt;int&gt; factory: an empty fallback for a null func, otherwise Call or
	/// CallWithSelf chosen by flag.
	/// </summary>
	public UnityEngine.Events.UnityAction<int> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.Events.UnityAction<int>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.UnityEngine_Events_UnityAction_int_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_int_Event(func);
				UnityEngine.Events.UnityAction<int> result = new UnityEngine.Events.UnityAction<int>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_Events_UnityAction_int_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_int_Event(func,self);
				UnityEngine.Events.UnityAction<int> result = new UnityEngine.Events.UnityAction<int>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for UnityAction&lt;int&gt;.
	/// </summary>
	private Boolean Check_UnityEngine_Events_UnityAction_int(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<int>),L,pos);
	}

	/// <summary>
	/// Pushes a UnityAction&lt;int&gt; onto L.
	/// </summary>
	private void Push_UnityEngine_Events_UnityAction_int(IntPtr L, UnityEngine.Events.UnityAction<int> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// UnityAction&lt;Vector2&gt; factory, following the same pattern with a single Vector2
	/// argument.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func);
				UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func,self);
				UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for UnityAction&lt;Vector2&gt;.
	/// </summary>
	private Boolean Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>),L,pos);
	}

	/// <summary>
	/// Pushes a UnityAction&lt;Vector2&gt; onto L.
	/// </summary>
	private void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Wraps a Lua function as a System.Action over a ScrollFlow_Item. It uses the explicit
	/// constructor form, whereas the other System.Action factories use method-group assignment; the
	/// resulting delegate is the same.
	/// </summary>
	public System.Action<UnityEngine.UI.Extension.ScrollFlow_Item> System_Action_UnityEngine_UI_Extension_ScrollFlow_Item(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return new System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>((param0) =>
			{
			}
			);
		}
		else
		{
			if (!flag)
			{
				DelegateFactory.System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event target = new DelegateFactory.System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event(func);
				System.Action<UnityEngine.UI.Extension.ScrollFlow_Item> result = new System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>(target.Call);
				target.method = result.Method;
				return result;
			}
			else
			{
				// With self, CallWithSelf is bound and self is kept on the event object.
				DelegateFactory.System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event target = new DelegateFactory.System_Action_UnityEngine_UI_Extension_ScrollFlow_Item_Event(func,self);
				System.Action<UnityEngine.UI.Extension.ScrollFlow_Item> result = new System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>(target.CallWithSelf);
				target.method = result.Method;
				return result;
			}
		}
	}

	/// <summary>
	/// Stack check at pos for Action&lt;ScrollFlow_Item&gt;.
	/// </summary>
	private Boolean Check_System_Action_UnityEngine_UI_Extension_ScrollFlow_Item(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>),L,pos);
	}

	/// <summary>
	/// Pushes an Action&lt;ScrollFlow_Item&gt; onto L through ToLua.Push.
	/// </summary>
	private void Push_System_Action_UnityEngine_UI_Extension_ScrollFlow_Item(IntPtr L, System.Action<UnityEngine.UI.Extension.ScrollFlow_Item> o)
	{
		ToLua.Push(L,o);
	}
}
