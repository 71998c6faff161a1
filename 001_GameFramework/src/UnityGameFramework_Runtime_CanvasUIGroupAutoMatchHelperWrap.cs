/// <summary>
/// Makes CanvasUIGroupAutoMatchHelper callable from Lua through ToLua. Register builds the class
/// table once and binds each Lua name to one of the static callbacks below. Each callback receives
/// the raw Lua state and reads its arguments off the stack, with slot 1 holding the helper itself
/// for instance members. It then calls straight into the C# object and returns how many values it
/// pushed back: 0 for methods and setters, 1 for getters and __eq. C# exceptions are caught and
/// handed to toluaL_exception, so failures reach Lua as errors. The callbacks keep no state of
/// their own.
/// </summary>
public class UnityGameFramework_Runtime_CanvasUIGroupAutoMatchHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// UIGroupHelperBase is named as the base type so Lua lookups of members not registered
		// here can fall through to the base class's table. BeginClass and EndClass must bracket
		// all the RegFunction and RegVar calls.
		L.BeginClass(typeof(UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper), typeof(UnityGameFramework.Runtime.UIGroupHelperBase), null);
		L.RegFunction("Awake", new LuaInterface.LuaCSFunction(Awake));
		L.RegFunction("SetDepth", new LuaInterface.LuaCSFunction(SetDepth));
		L.RegFunction("ResetScreenMatch", new LuaInterface.LuaCSFunction(ResetScreenMatch));
		// Lua's == on two helper userdata routes here, so equality follows Unity's object rules
		// instead of raw userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so both Lua reads and Lua assignments of these
		// three fields act directly on the C# object.
		L.RegVar("m_Canvas", new LuaInterface.LuaCSFunction(get_m_Canvas), new LuaInterface.LuaCSFunction(set_m_Canvas));
		L.RegVar("m_CanvasScaler", new LuaInterface.LuaCSFunction(get_m_CanvasScaler), new LuaInterface.LuaCSFunction(set_m_CanvasScaler));
		L.RegVar("m_raycaster", new LuaInterface.LuaCSFunction(get_m_raycaster), new LuaInterface.LuaCSFunction(set_m_raycaster));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as a callback from native code, which
	/// ahead-of-time platforms such as IL2CPP need in order to build a reverse-call stub.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Awake(System.IntPtr L)
	{
		try
		{
			// The Lua form is helper:Awake(), so exactly one value, the receiver, is allowed. Any
			// other count raises a Lua error before the object is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a CanvasUIGroupAutoMatchHelper and raises a
			// Lua error otherwise.
			UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper>(L, 1);
			obj.Awake();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDepth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper>(L, 1);
			// Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.9 becomes
			// depth 2 and -2.9 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetDepth(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetScreenMatch(System.IntPtr L)
	{
		try
		{
			// ResetScreenMatch has three C# overloads, and this picks one purely by how many
			// values are on the stack, receiver included. One value means no arguments, two means
			// one float and three means two floats.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper>(L, 1);
				obj.ResetScreenMatch();
				return 0;
			}
			else if (count == 2)
			{
				UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper>(L, 1);
				// The double is narrowed to float, so precision beyond float is rounded away.
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.ResetScreenMatch(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The floats are passed in stack order: slot 2 becomes arg0 and slot 3 becomes
				// arg1.
				obj.ResetScreenMatch(arg0, arg1);
				return 0;
			}
			else
			{
				// Zero values, or more than three, match no overload and raise a Lua error naming
				// the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper.ResetScreenMatch");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so the result follows Unity's rules,
			// under which a destroyed object equals null, instead of plain reference identity.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_Canvas(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver, possibly null, to
		// toluaL_exception along with a message naming the field.
		object o = null;

		try
		{
			// There is no type check here. A wrong receiver type fails at the cast below, and a
			// nil receiver fails at the field read; both end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Canvas ret = ((UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)o).m_Canvas;
			// Canvas goes through PushSealed, while the scaler and raycaster getters use the
			// general Push.
			LuaInterface.ToLua.PushSealed<UnityEngine.Canvas>(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Canvas on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_CanvasScaler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.CanvasScaler ret = ((UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)o).m_CanvasScaler;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CanvasScaler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_raycaster(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.GraphicRaycaster ret = ((UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)o).m_raycaster;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_raycaster on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_Canvas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)o;
			// Slot 2 must be a Canvas. If it is not, CheckObject raises a Lua error and the
			// assignment below never runs, so the field keeps its old value.
			UnityEngine.Canvas arg0 = (UnityEngine.Canvas)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
			obj.m_Canvas = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The setter reuses the getter's nil-receiver message, since a null obj makes the
			// assignment above throw.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Canvas on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_CanvasScaler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)o;
			UnityEngine.UI.CanvasScaler arg0 = (UnityEngine.UI.CanvasScaler)LuaInterface.ToLua.CheckObject<UnityEngine.UI.CanvasScaler>(L, 2);
			obj.m_CanvasScaler = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CanvasScaler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_raycaster(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A receiver of the wrong type throws at this cast before slot 2 is examined.
			UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupAutoMatchHelper)o;
			UnityEngine.UI.GraphicRaycaster arg0 = (UnityEngine.UI.GraphicRaycaster)LuaInterface.ToLua.CheckObject<UnityEngine.UI.GraphicRaycaster>(L, 2);
			obj.m_raycaster = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_raycaster on a nil value");
		}
	}
}
