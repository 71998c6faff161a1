/// <summary>
/// Exposes NetworkConnectedEventArgs to Lua through ToLua. Register declares the class, names
/// GameEventArgs as its base, and binds a New constructor, a tostring metamethod and four read-only
/// properties to static callbacks. Each callback reads its arguments from the Lua stack at L,
/// pushes one value and returns 1, the number of results. Any exception is caught and handed to
/// toluaL_exception instead of escaping into native code.
/// </summary>
public class UnityGameFramework_Runtime_NetworkConnectedEventArgsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityGameFramework.Runtime.NetworkConnectedEventArgs), typeof(GameFramework.Event.GameEventArgs));
		L.RegFunction("New", _CreateUnityGameFramework_Runtime_NetworkConnectedEventArgs);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter makes each of these properties read-only from Lua.
		L.RegVar("EventId", get_EventId, null);
		L.RegVar("Id", get_Id, null);
		L.RegVar("NetworkChannel", get_NetworkChannel, null);
		L.RegVar("UserData", get_UserData, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnityGameFramework_Runtime_NetworkConnectedEventArgs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New takes exactly one argument, the GameFramework.Network event args to wrap. Any
			// other count raises a Lua error naming the constructor.
			if (count == 1)
			{
				GameFramework.Network.NetworkConnectedEventArgs arg0 = (GameFramework.Network.NetworkConnectedEventArgs)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkConnectedEventArgs));
				UnityGameFramework.Runtime.NetworkConnectedEventArgs obj = new UnityGameFramework.Runtime.NetworkConnectedEventArgs(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityGameFramework.Runtime.NetworkConnectedEventArgs.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EventId(System.IntPtr L)
	{
		try
		{
			// EventId is static, so no instance is read from the stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityGameFramework.Runtime.NetworkConnectedEventArgs.EventId);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Id(System.IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever was read to
		// toluaL_exception, along with the nil-index message. It stays null if reading failed.
		object o = null;

		try
		{
			// Stack index 1 is the instance being indexed. A value of another type makes the cast
			// throw, and the catch block reports it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.NetworkConnectedEventArgs obj = (UnityGameFramework.Runtime.NetworkConnectedEventArgs)o;
			int ret = obj.Id;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NetworkChannel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.NetworkConnectedEventArgs obj = (UnityGameFramework.Runtime.NetworkConnectedEventArgs)o;
			GameFramework.Network.INetworkChannel ret = obj.NetworkChannel;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannel on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UserData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.NetworkConnectedEventArgs obj = (UnityGameFramework.Runtime.NetworkConnectedEventArgs)o;
			object ret = obj.UserData;
			// UserData can be any object, so the general Push is used rather than an integer or
			// object-specific push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UserData on a nil value");
		}
	}
}
