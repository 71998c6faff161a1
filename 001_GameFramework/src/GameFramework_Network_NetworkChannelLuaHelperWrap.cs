/*
 * Lets Lua create NetworkChannelLuaHelper objects. Register declares the class under System.Object
 * with a New constructor and __tostring, and New takes exactly one Lua table.
 */
using System;
using LuaInterface;

public class GameFramework_Network_NetworkChannelLuaHelperWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(GameFramework.Network.NetworkChannelLuaHelper), typeof(System.Object));
		L.RegFunction("New", _CreateGameFramework_Network_NetworkChannelLuaHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_Network_NetworkChannelLuaHelper(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// Any other argument count raises a Lua error naming the constructor; the catch turns
			// C# exceptions into Lua errors.
			if (count == 1) {
				LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
				GameFramework.Network.NetworkChannelLuaHelper obj = new GameFramework.Network.NetworkChannelLuaHelper(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.Network.NetworkChannelLuaHelper.New");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
