/*
 * Exposes LuaPacket to Lua with Packet as its base class. New takes a packet id and optionally a
 * byte buffer, buffer is readable and writable, and Id is read-only. Each callback reads its
 * receiver or arguments from the Lua stack and converts any exception into a Lua error.
 */
using System;
using LuaInterface;

public class GameFramework_Network_NetworkChannelProtobufLuaHelper_LuaPacketWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket), typeof(GameFramework.Network.Packet));
		L.RegFunction("New", _CreateGameFramework_Network_NetworkChannelProtobufLuaHelper_LuaPacket);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("buffer", get_buffer, set_buffer);
		// A null setter means Lua cannot assign Id.
		L.RegVar("Id", get_Id, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_Network_NetworkChannelProtobufLuaHelper_LuaPacket(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				// The Lua number is cast to int, which truncates toward zero: 3.9 becomes 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket obj = new GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2) {
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
				GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket obj = new GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket.New");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_buffer(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			// A nil receiver gives a null o, so the field read throws, and the catch reports it
			// with a nil-index message.
			GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket obj = (GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket)o;
			byte[] ret = obj.buffer;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index buffer on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket obj = (GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket)o;
			int ret = obj.Id;
			// Id is pushed as a Lua integer, while the buffer goes through ToLua.Push.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_buffer(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket obj = (GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket)o;
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.buffer = arg0;
			// Returns zero values, because an assignment leaves nothing on the Lua stack.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index buffer on a nil value");
		}
	}
}
