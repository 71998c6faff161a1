/// <summary>
/// Lets Lua construct CaptureCompleteEventArgs from a single string and read its static EventId,
/// its Id and its Path. Register passes a null setter for each of the three properties, so Lua can
/// read them but not assign them. The constructor and getter callbacks each take values off the Lua
/// stack and push one result, and C# exceptions become Lua errors.
/// </summary>
public class UnityGameFramework_Runtime_CaptureCompleteEventArgsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// GameEventArgs is registered as the base type so Lua lookups of inherited members fall
		// through to it.
		L.BeginClass(typeof(UnityGameFramework.Runtime.CaptureCompleteEventArgs), typeof(GameFramework.Event.GameEventArgs));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityGameFramework_Runtime_CaptureCompleteEventArgs));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("EventId", new LuaInterface.LuaCSFunction(get_EventId), null);
		L.RegVar("Id", new LuaInterface.LuaCSFunction(get_Id), null);
		L.RegVar("Path", new LuaInterface.LuaCSFunction(get_Path), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnityGameFramework_Runtime_CaptureCompleteEventArgs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New is called with a dot, so no receiver takes up a slot. Exactly one value, the
			// string, is required, and any other count reaches the throw below.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityGameFramework.Runtime.CaptureCompleteEventArgs obj = new UnityGameFramework.Runtime.CaptureCompleteEventArgs(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityGameFramework.Runtime.CaptureCompleteEventArgs.New");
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
			// EventId is static, so this getter reads no receiver from the stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityGameFramework.Runtime.CaptureCompleteEventArgs.EventId);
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
			// There is no type check here. A receiver of the wrong type throws at the cast, and a
			// nil one throws at the property read; both are reported through the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((UnityGameFramework.Runtime.CaptureCompleteEventArgs)o).Id;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Path(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((UnityGameFramework.Runtime.CaptureCompleteEventArgs)o).Path;
			// The string is pushed as a Lua string, giving Lua its own value instead of a
			// reference to the C# object.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Path on a nil value");
		}
	}
}
