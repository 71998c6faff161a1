/// <summary>
/// Makes CanvasUIGroupHelper callable from Lua in the same way as the auto-match wrapper above, but
/// without the screen-match call. Register builds the class table. Each static callback reads its
/// arguments from the Lua stack, calls the C# member and reports C# exceptions as Lua errors.
/// Methods and setters push no result; getters and __eq push one.
/// </summary>
public class UnityGameFramework_Runtime_CanvasUIGroupHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// UIGroupHelperBase is passed as the base type so Lua can find inherited members through
		// the base class's table.
		L.BeginClass(typeof(UnityGameFramework.Runtime.CanvasUIGroupHelper), typeof(UnityGameFramework.Runtime.UIGroupHelperBase), null);
		L.RegFunction("Awake", new LuaInterface.LuaCSFunction(Awake));
		L.RegFunction("SetDepth", new LuaInterface.LuaCSFunction(SetDepth));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring reuses ToLua's shared formatter instead of a callback from this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Registering both a getter and a setter makes each component field readable and
		// assignable from Lua.
		L.RegVar("m_Canvas", new LuaInterface.LuaCSFunction(get_m_Canvas), new LuaInterface.LuaCSFunction(set_m_Canvas));
		L.RegVar("m_CanvasScaler", new LuaInterface.LuaCSFunction(get_m_CanvasScaler), new LuaInterface.LuaCSFunction(set_m_CanvasScaler));
		L.RegVar("m_raycaster", new LuaInterface.LuaCSFunction(get_m_raycaster), new LuaInterface.LuaCSFunction(set_m_raycaster));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Awake(System.IntPtr L)
	{
		try
		{
			// Exactly one value, the receiver, is accepted, so a dot call such as helper.Awake()
			// without self fails here with a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.CanvasUIGroupHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupHelper>(L, 1);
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
			// Two values are expected: the receiver from a colon call, then the depth.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.CanvasUIGroupHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupHelper)LuaInterface.ToLua.CheckObject<UnityGameFramework.Runtime.CanvasUIGroupHelper>(L, 1);
			// The cast truncates the Lua number toward zero, so 5.5 gives depth 5. A non-number in
			// slot 2 raises a Lua error.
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
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are read without a type check. The casts throw for values that are not
			// Unity objects, and the catch reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == applies here, so two references to one object are equal and a
			// destroyed object equals null.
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
		// This is kept outside the try so the catch can report the receiver together with a
		// field-specific message.
		object o = null;

		try
		{
			// A nil receiver becomes null here and only fails at the field read. The catch reports
			// that as indexing m_Canvas on a nil value.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Canvas ret = ((UnityGameFramework.Runtime.CanvasUIGroupHelper)o).m_Canvas;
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
			UnityEngine.UI.CanvasScaler ret = ((UnityGameFramework.Runtime.CanvasUIGroupHelper)o).m_CanvasScaler;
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
			UnityEngine.UI.GraphicRaycaster ret = ((UnityGameFramework.Runtime.CanvasUIGroupHelper)o).m_raycaster;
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
			UnityGameFramework.Runtime.CanvasUIGroupHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupHelper)o;
			// Slot 2 is checked as a Canvas before the assignment, so a value of the wrong type
			// leaves the field unchanged.
			UnityEngine.Canvas arg0 = (UnityEngine.Canvas)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
			obj.m_Canvas = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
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
			UnityGameFramework.Runtime.CanvasUIGroupHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupHelper)o;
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
			// A receiver of the wrong type throws at this cast, before the new value in slot 2 is
			// checked.
			UnityGameFramework.Runtime.CanvasUIGroupHelper obj = (UnityGameFramework.Runtime.CanvasUIGroupHelper)o;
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
