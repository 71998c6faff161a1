/// <summary>
/// Exposes the Unity-side CloseUIFormCompleteEventArgs to Lua. Its New wraps an instance of the
/// core GameFramework.UI event of the same name. The registered getters give access to the static
/// EventId and to the close details carried by an instance. Each property has a null setter, so Lua
/// can read but not assign it. Each callback pulls its inputs from the Lua stack, pushes exactly
/// one result and routes any C# exception into a Lua error through toluaL_exception.
/// </summary>
public class UnityGameFramework_Runtime_CloseUIFormCompleteEventArgsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs), typeof(GameFramework.Event.GameEventArgs));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityGameFramework_Runtime_CloseUIFormCompleteEventArgs));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("EventId", new LuaInterface.LuaCSFunction(get_EventId), null);
		L.RegVar("Id", new LuaInterface.LuaCSFunction(get_Id), null);
		L.RegVar("SerialId", new LuaInterface.LuaCSFunction(get_SerialId), null);
		L.RegVar("UIFormAssetName", new LuaInterface.LuaCSFunction(get_UIFormAssetName), null);
		L.RegVar("UIGroup", new LuaInterface.LuaCSFunction(get_UIGroup), null);
		L.RegVar("UserData", new LuaInterface.LuaCSFunction(get_UserData), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnityGameFramework_Runtime_CloseUIFormCompleteEventArgs(System.IntPtr L)
	{
		try
		{
			// New takes a single value, the core framework's close event, and any other count is
			// rejected at the throw below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Slot 1 is checked against GameFramework.UI.CloseUIFormCompleteEventArgs, the
				// core-framework type, not the Unity wrapper type being constructed.
				GameFramework.UI.CloseUIFormCompleteEventArgs arg0 = (GameFramework.UI.CloseUIFormCompleteEventArgs)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFramework.UI.CloseUIFormCompleteEventArgs));
				UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs obj = new UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EventId(System.IntPtr L)
	{
		try
		{
			// The value is static, so no receiver is read from the stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs.EventId);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Id(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver in slot 1 is taken without a type check. A wrong type fails at the
			// cast, and nil fails at the property read.
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs)o).Id;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SerialId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// SerialId is pushed as a Lua integer straight from the C# property, just as Id is
			// above.
			int ret = ((UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs)o).SerialId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SerialId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UIFormAssetName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs)o).UIFormAssetName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UIFormAssetName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UIGroup(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameFramework.UI.IUIGroup ret = ((UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs)o).UIGroup;
			// UIGroup is declared as the IUIGroup interface, so it goes through PushObject, the
			// general object path, instead of a typed push.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UIGroup on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UserData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			object ret = ((UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs)o).UserData;
			// UserData is typed object, so the general Push chooses a Lua representation from
			// whatever runtime value it holds.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When the receiver is nil, the catch reports the failure with a message naming
			// UserData.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UserData on a nil value");
		}
	}
}
