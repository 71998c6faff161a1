/*
 * Lets Lua build LoadAssetCallbacks from Lua functions. New accepts one, two or four arguments,
 * converts each to its matching delegate type, and pushes the result back with PushSealed.
 */
using System;
using LuaInterface;

public class GameFramework_Resource_LoadAssetCallbacksWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(GameFramework.Resource.LoadAssetCallbacks), typeof(System.Object));
		L.RegFunction("New", _CreateGameFramework_Resource_LoadAssetCallbacks);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_Resource_LoadAssetCallbacks(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// One argument gives only the success callback.
			if (count == 1) {
				GameFramework.Resource.LoadAssetSuccessCallback arg0 = (GameFramework.Resource.LoadAssetSuccessCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetSuccessCallback>(L, 1);
				GameFramework.Resource.LoadAssetCallbacks obj = new GameFramework.Resource.LoadAssetCallbacks(arg0);
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 2) {
				GameFramework.Resource.LoadAssetSuccessCallback arg0 = (GameFramework.Resource.LoadAssetSuccessCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetSuccessCallback>(L, 1);
				GameFramework.Resource.LoadAssetFailureCallback arg1 = (GameFramework.Resource.LoadAssetFailureCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetFailureCallback>(L, 2);
				GameFramework.Resource.LoadAssetCallbacks obj = new GameFramework.Resource.LoadAssetCallbacks(arg0, arg1);
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 4) {
				// Arguments map by position: 1 success, 2 failure, 3 update, 4 dependency asset,
				// and CheckDelegate checks each against its delegate type.
				GameFramework.Resource.LoadAssetSuccessCallback arg0 = (GameFramework.Resource.LoadAssetSuccessCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetSuccessCallback>(L, 1);
				GameFramework.Resource.LoadAssetFailureCallback arg1 = (GameFramework.Resource.LoadAssetFailureCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetFailureCallback>(L, 2);
				GameFramework.Resource.LoadAssetUpdateCallback arg2 = (GameFramework.Resource.LoadAssetUpdateCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetUpdateCallback>(L, 3);
				GameFramework.Resource.LoadAssetDependencyAssetCallback arg3 = (GameFramework.Resource.LoadAssetDependencyAssetCallback)ToLua.CheckDelegate<GameFramework.Resource.LoadAssetDependencyAssetCallback>(L, 4);
				GameFramework.Resource.LoadAssetCallbacks obj = new GameFramework.Resource.LoadAssetCallbacks(arg0, arg1, arg2, arg3);
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.Resource.LoadAssetCallbacks.New");
			}
		}
		catch(Exception e) {
			// Exceptions from any conversion or constructor become a Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
