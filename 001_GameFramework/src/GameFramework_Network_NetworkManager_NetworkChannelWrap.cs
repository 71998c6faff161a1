/*
 * Exposes the network channel class to Lua scripts through the tolua binding library. Register
 * must be called on a LuaState before scripts can reach the class, and it binds every Lua-visible
 * name to one of the static callbacks below. Each callback gets the raw Lua state and reads its
 * arguments from the stack, with the channel instance at index 1. It then calls the matching
 * channel member and returns how many values it pushed back to Lua. Methods with several C#
 * overloads choose one by argument count and stack types, tested in a fixed order. Exceptions are
 * turned into Lua errors instead of escaping across the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own. Every member is static and works only on the channel object and Lua
/// stack passed in, so the same callbacks serve all channel instances.
/// </summary>
public class GameFramework_Network_NetworkManager_NetworkChannelWrap {
	public static void Register(LuaState L) {
		// Opens the class table for the channel type, with System.Object as its base. Every
		// RegFunction and RegVar call below attaches to this open class, so they must come after
		// BeginClass and before EndClass.
		L.BeginClass(typeof(GameFramework.Network.NetworkManager.NetworkChannel), typeof(System.Object));
		L.RegFunction("Update", Update);
		L.RegFunction("Shutdown", Shutdown);
		L.RegFunction("RegisterHandler", RegisterHandler);
		L.RegFunction("Connect", Connect);
		L.RegFunction("Close", Close);
		L.RegFunction("Send", Send);
		L.RegFunction("Dispose", Dispose);
		// Lua creates instances by calling New, which is routed to the constructor callback.
		// __tostring makes Lua's tostring() use the object's C# string form.
		L.RegFunction("New", _CreateGameFramework_Network_NetworkManager_NetworkChannel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback for a property-style field. For these
		// callback fields a setter is registered, so Lua can both read and replace them.
		L.RegVar("NetworkChannelConnected", get_NetworkChannelConnected, set_NetworkChannelConnected);
		L.RegVar("NetworkChannelClosed", get_NetworkChannelClosed, set_NetworkChannelClosed);
		L.RegVar("NetworkChannelSended", get_NetworkChannelSended, set_NetworkChannelSended);
		L.RegVar("NetworkChannelMissHeartBeat", get_NetworkChannelMissHeartBeat, set_NetworkChannelMissHeartBeat);
		L.RegVar("NetworkChannelError", get_NetworkChannelError, set_NetworkChannelError);
		L.RegVar("NetworkChannelCustomError", get_NetworkChannelCustomError, set_NetworkChannelCustomError);
		// Passing null as the setter makes the value read-only from Lua. Only the getter is bound
		// for the name, the connection state, the network type and the endpoint addresses and
		// ports.
		L.RegVar("Name", get_Name, null);
		L.RegVar("Connected", get_Connected, null);
		L.RegVar("NetworkType", get_NetworkType, null);
		L.RegVar("LocalIPAddress", get_LocalIPAddress, null);
		L.RegVar("LocalPort", get_LocalPort, null);
		L.RegVar("RemoteIPAddress", get_RemoteIPAddress, null);
		L.RegVar("RemotePort", get_RemotePort, null);
		L.RegVar("ResetHeartBeatElapseSecondsWhenReceivePacket", get_ResetHeartBeatElapseSecondsWhenReceivePacket, set_ResetHeartBeatElapseSecondsWhenReceivePacket);
		L.RegVar("HeartBeatInterval", get_HeartBeatInterval, set_HeartBeatInterval);
		L.RegVar("ReceiveBufferSize", get_ReceiveBufferSize, set_ReceiveBufferSize);
		L.RegVar("SendBufferSize", get_SendBufferSize, set_SendBufferSize);
		// Closes the class opened by BeginClass. Registrations made after this point would no
		// longer belong to the channel class.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code calls through the
	/// LuaCSFunction delegate. Ahead-of-time compiled targets need it to produce the native entry
	/// point. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_Network_NetworkManager_NetworkChannel(IntPtr L) {
		try {
			// lua_gettop returns the number of values on the stack, which here is the argument
			// count, since the constructor takes no receiver.
			int count = LuaDLL.lua_gettop(L);

			// Only the two-argument form is accepted: a channel name string followed by a channel
			// helper object. Any other count falls through to the error branch.
			if (count == 2) {
				string arg0 = ToLua.CheckString(L, 1);
				// CheckObject raises a Lua error when the second argument is not an object
				// implementing the helper interface. The constructor is then never reached.
				GameFramework.Network.INetworkChannelHelper arg1 = (GameFramework.Network.INetworkChannelHelper)ToLua.CheckObject<GameFramework.Network.INetworkChannelHelper>(L, 2);
				GameFramework.Network.NetworkManager.NetworkChannel obj = new GameFramework.Network.NetworkManager.NetworkChannel(arg0, arg1);
				// Pushes the new channel back as userdata. The 1 returned below tells Lua that one
				// result value is on the stack.
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else {
				// Raises a Lua error naming the bad call instead of returning a value.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.Network.NetworkManager.NetworkChannel.New");
			}
		}
		catch(Exception e) {
			// Any C# exception from the constructor is converted into a Lua error here, so it
			// never unwinds through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L) {
		try {
			// Requires exactly three stack values: the channel and two numbers. A call with more
			// or fewer values raises an error before anything is read.
			ToLua.CheckArgsCount(L, 3);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
			// Lua numbers arrive as doubles and are narrowed to float. Precision beyond float
			// range is lost, for example 0.0166666666 becomes about 0.016666668.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.Update(arg0, arg1);
			// Returning 0 tells Lua that Update produces no result values.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Shutdown(IntPtr L) {
		try {
			// Shutdown takes only the receiver. A call with extra arguments raises an error
			// instead of ignoring them.
			ToLua.CheckArgsCount(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
			obj.Shutdown();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterHandler(IntPtr L) {
		try {
			// Expects the channel and one object implementing the packet handler interface. The
			// handler is checked and cast before RegisterHandler runs.
			ToLua.CheckArgsCount(L, 2);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
			GameFramework.Network.IPacketHandler arg0 = (GameFramework.Network.IPacketHandler)ToLua.CheckObject<GameFramework.Network.IPacketHandler>(L, 2);
			obj.RegisterHandler(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Connect(IntPtr L) {
		try {
			// Connect has three C# overloads, so the argument count plus runtime type checks pick
			// which one runs.
			int count = LuaDLL.lua_gettop(L);

			// With three values, a string host is tried before an IPAddress. TypeChecker tests the
			// types at stack positions 2 and 3 without raising, so a failed test just moves on to
			// the next branch.
			if (count == 3 && TypeChecker.CheckTypes<System.String, System.Int32>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				// ToString and lua_tonumber skip further checks here because CheckTypes has
				// already confirmed the types at these positions.
				string arg0 = ToLua.ToString(L, 2);
				// The double is truncated toward zero by the int cast, so a port given as 8080.9
				// connects to 8080.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.Connect(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Net.IPAddress, System.Int32>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				System.Net.IPAddress arg0 = (System.Net.IPAddress)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.Connect(arg0, arg1);
				return 0;
			}
			else if (count == 4) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				System.Net.IPAddress arg0 = (System.Net.IPAddress)ToLua.CheckObject<System.Net.IPAddress>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				// ToVarObject converts the fourth Lua value of any type into a C# object and
				// forwards it as the extra argument.
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				obj.Connect(arg0, arg1, arg2);
				return 0;
			}
			else {
				// Reached for any count other than 3 or 4, or for three values whose types matched
				// neither tested pair.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Network.NetworkManager.NetworkChannel.Connect");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Close(IntPtr L) {
		try {
			// Close takes only the receiver. As with Shutdown, extra arguments raise an error.
			ToLua.CheckArgsCount(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
			obj.Close();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Send(IntPtr L) {
		try {
			// Send has eight branches keyed by count and then by the types starting at stack
			// position 2. They are tested top to bottom and the first match wins, so reordering
			// them can change which overload a call reaches.
			int count = LuaDLL.lua_gettop(L);

			// With one payload argument, a byte buffer is tested before a Packet object.
			if (count == 2 && TypeChecker.CheckTypes<System.Byte[]>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				// CheckByteBuffer converts the Lua value at position 2 into a C# byte array for
				// the byte overload of Send.
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				obj.Send(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<GameFramework.Network.Packet>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				GameFramework.Network.Packet arg0 = (GameFramework.Network.Packet)ToLua.ToObject(L, 2);
				obj.Send<GameFramework.Network.Packet>(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32, LuaInterface.LuaTable>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				LuaInterface.LuaTable arg1 = ToLua.ToLuaTable(L, 3);
				obj.Send(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Byte[], System.Object>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				obj.Send(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<GameFramework.Network.Packet, System.Object>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				GameFramework.Network.Packet arg0 = (GameFramework.Network.Packet)ToLua.ToObject(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				obj.Send<GameFramework.Network.Packet>(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Int32, LuaInterface.LuaTable, System.Object>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				LuaInterface.LuaTable arg1 = ToLua.ToLuaTable(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				obj.Send(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Byte[], System.Int32, System.Int32>(L, 2)) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.Send(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5) {
				GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				obj.Send(arg0, arg1, arg2, arg3);
				return 0;
			}
			else {
				// Reached when no count and type combination matched, for example a single string
				// payload with count 2.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Network.NetworkManager.NetworkChannel.Send");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L) {
		try {
			// Dispose takes only the receiver and forwards to the channel's own Dispose.
			ToLua.CheckArgsCount(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)ToLua.CheckObject(L, 1, typeof(GameFramework.Network.NetworkManager.NetworkChannel));
			obj.Dispose();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkChannelConnected(IntPtr L) {
		// o is declared outside the try so the catch block can pass it to toluaL_exception
		// together with a message naming the property being read. Every getter and setter below
		// follows this shape.
		object o = null;

		try {
			// ToObject does no type check. A nil receiver yields null, the property read then
			// throws, and the catch turns that into a Lua error.
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object> ret = obj.NetworkChannelConnected;
			// Pushes the current callback delegate, or whatever Push makes of a null one, as the
			// single return value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			// The message names the property so an error from indexing a nil channel identifies
			// what was being read.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelConnected on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkChannelClosed(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Same pattern for the closed callback, whose delegate takes only the channel.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel> ret = obj.NetworkChannelClosed;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelClosed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkChannelSended(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// The sent callback delegate also carries an int and an object besides the channel.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32, System.Object> ret = obj.NetworkChannelSended;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelSended on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkChannelMissHeartBeat(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// The missed-heartbeat callback delegate carries an int besides the channel.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32> ret = obj.NetworkChannelMissHeartBeat;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelMissHeartBeat on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkChannelError(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// The error callback delegate carries an error code and a string.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, System.String> ret = obj.NetworkChannelError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkChannelCustomError(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// The custom-error callback delegate has the same channel-plus-object shape as the
			// connected callback.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object> ret = obj.NetworkChannelCustomError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelCustomError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			System.String ret = obj.Name;
			// Strings are pushed as Lua strings, so Lua receives a copy of the text rather than a
			// reference to the C# object.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Connected(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			bool ret = obj.Connected;
			// Connected is returned as a native Lua boolean, not as userdata.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Connected on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetworkType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			GameFramework.Network.NetworkType ret = obj.NetworkType;
			// The network type enum value is pushed through ToLua.Push, which chooses its own Lua
			// representation for enum values.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LocalIPAddress(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			System.Net.IPAddress ret = obj.LocalIPAddress;
			// IPAddress is a reference type and is pushed as object userdata with PushObject.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LocalIPAddress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LocalPort(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			int ret = obj.LocalPort;
			// Ports and buffer sizes are ints and are pushed as Lua integers.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LocalPort on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RemoteIPAddress(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			System.Net.IPAddress ret = obj.RemoteIPAddress;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RemoteIPAddress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RemotePort(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			int ret = obj.RemotePort;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RemotePort on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ResetHeartBeatElapseSecondsWhenReceivePacket(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			bool ret = obj.ResetHeartBeatElapseSecondsWhenReceivePacket;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResetHeartBeatElapseSecondsWhenReceivePacket on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HeartBeatInterval(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			float ret = obj.HeartBeatInterval;
			// The float interval is widened to a Lua number, so 0.1f reads back in Lua as about
			// 0.100000001.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeartBeatInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReceiveBufferSize(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			int ret = obj.ReceiveBufferSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReceiveBufferSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SendBufferSize(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			int ret = obj.SendBufferSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendBufferSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NetworkChannelConnected(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// CheckDelegate turns the Lua value at position 2 into a delegate of exactly this
			// type. A value that cannot be converted raises a Lua error and leaves the current
			// callback unchanged.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object> arg0 = (GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object>)ToLua.CheckDelegate<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object>>(L, 2);
			// The wrapper assigns with = rather than combining with +=, so a Lua assignment sets
			// the whole callback value.
			obj.NetworkChannelConnected = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelConnected on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NetworkChannelClosed(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Same setter pattern, here converting to the one-argument closed callback type.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel> arg0 = (GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>)ToLua.CheckDelegate<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>>(L, 2);
			obj.NetworkChannelClosed = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelClosed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NetworkChannelSended(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Converts to the three-argument sent callback type before assigning it.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32, System.Object> arg0 = (GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32, System.Object>)ToLua.CheckDelegate<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32, System.Object>>(L, 2);
			obj.NetworkChannelSended = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelSended on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NetworkChannelMissHeartBeat(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Converts to the two-argument missed-heartbeat callback type before assigning it.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32> arg0 = (GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32>)ToLua.CheckDelegate<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Int32>>(L, 2);
			obj.NetworkChannelMissHeartBeat = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelMissHeartBeat on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NetworkChannelError(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Converts to the error callback type that takes an error code and a string.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, System.String> arg0 = (GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, System.String>)ToLua.CheckDelegate<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, System.String>>(L, 2);
			obj.NetworkChannelError = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NetworkChannelCustomError(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Converts to the channel-plus-object type also used by the connected callback.
			GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object> arg0 = (GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object>)ToLua.CheckDelegate<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, System.Object>>(L, 2);
			obj.NetworkChannelCustomError = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NetworkChannelCustomError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ResetHeartBeatElapseSecondsWhenReceivePacket(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// luaL_checkboolean raises a Lua error unless position 2 holds a boolean, so other
			// values such as 0 or 1 are rejected.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ResetHeartBeatElapseSecondsWhenReceivePacket = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResetHeartBeatElapseSecondsWhenReceivePacket on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HeartBeatInterval(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// The new interval is read as a Lua number and narrowed to float before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.HeartBeatInterval = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeartBeatInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ReceiveBufferSize(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// The Lua number is truncated to int, so assigning 4096.7 stores 4096. The value is
			// passed on without any range check.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ReceiveBufferSize = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReceiveBufferSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SendBufferSize(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkManager.NetworkChannel obj = (GameFramework.Network.NetworkManager.NetworkChannel)o;
			// Same conversion as the receive buffer size. Any limits on the value are left to the
			// channel's own setter.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SendBufferSize = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendBufferSize on a nil value");
		}
	}
}
