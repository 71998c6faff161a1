/*
 * Makes the scene component's queries, load and unload calls and main camera reachable from Lua
 * through the ToLua binding layer. Register must run while the LuaState is building its class
 * tables; it binds each static callback below under a Lua name, along with equality, string and
 * property hooks. Each callback reads its arguments off the Lua stack by position, with the
 * component itself at index 1 for instance members. It then calls the C# member, pushes any
 * result, and returns how many values it pushed. Exceptions raised inside a callback are caught
 * and handed back to Lua as errors instead of propagating out of the callback.
 */
using System;
using LuaInterface;

public class UnityGameFramework_Runtime_SceneComponentWrap 
{
	public static void Register(LuaState L) {
		// BeginClass pairs with the EndClass call at the end of this method; every RegFunction and
		// RegVar between them is attached to this class entry, which is declared with the
		// framework component base as its parent.
		L.BeginClass(typeof(global::UnityGameFramework.Runtime.SceneComponent), typeof(global::UnityGameFramework.Runtime.GameFrameworkComponent), null);
		L.RegFunction("SceneIsLoaded", new LuaCSFunction(SceneIsLoaded));
		L.RegFunction("GetLoadedSceneAssetNames", new LuaCSFunction(GetLoadedSceneAssetNames));
		L.RegFunction("SceneIsLoading", new LuaCSFunction(SceneIsLoading));
		L.RegFunction("GetLoadingSceneAssetNames", new LuaCSFunction(GetLoadingSceneAssetNames));
		L.RegFunction("SceneIsUnloading", new LuaCSFunction(SceneIsUnloading));
		L.RegFunction("GetUnloadingSceneAssetNames", new LuaCSFunction(GetUnloadingSceneAssetNames));
		L.RegFunction("LoadScene", new LuaCSFunction(LoadScene));
		L.RegFunction("UnloadScene", new LuaCSFunction(UnloadScene));
		L.RegFunction("GetSceneName", new LuaCSFunction(GetSceneName));
		// Maps Lua's == on two of these objects to the UnityEngine.Object equality callback below
		// rather than to plain reference comparison.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Only a getter is registered (the setter argument is null), so Lua can read MainCamera
		// but this binding gives it no way to assign it.
		L.RegVar("MainCamera", new LuaCSFunction(_g_get_MainCamera), null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback target, which AOT platforms need so Lua can
	/// call back into managed code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SceneIsLoaded(IntPtr L)
	{
		try {
			// Exactly two stack values are expected: the component and the scene asset name, as
			// supplied by colon syntax such as comp:SceneIsLoaded(name); any other count throws
			// and ends up in the catch below.
			ToLua.CheckArgsCount(L, 2);
			global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
			string _sceneAssetName = ToLua.CheckString(L, 2);
			bool __cl_gen_ret = __cl_gen_to_be_invoked.SceneIsLoaded( _sceneAssetName);
			LuaDLL.lua_pushboolean(L, __cl_gen_ret);
			// Tells Lua that one value, the boolean just pushed, is returned.
			return 1;
		}
		catch(Exception __gen_e) {
			// Converts the managed exception into a Lua error so it surfaces in the calling
			// script.
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLoadedSceneAssetNames(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
			string[] __cl_gen_ret = __cl_gen_to_be_invoked.GetLoadedSceneAssetNames(  );
			// The string array is pushed through the general Array overload, so Lua receives the
			// array object rather than a freshly built table.
			ToLua.Push(L, (Array)__cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SceneIsLoading(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
			string _sceneAssetName = ToLua.CheckString(L, 2);
			bool __cl_gen_ret = __cl_gen_to_be_invoked.SceneIsLoading( _sceneAssetName);
			LuaDLL.lua_pushboolean(L, __cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLoadingSceneAssetNames(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
			string[] __cl_gen_ret = __cl_gen_to_be_invoked.GetLoadingSceneAssetNames(  );
			ToLua.Push(L, (Array)__cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SceneIsUnloading(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
			string _sceneAssetName = ToLua.CheckString(L, 2);
			bool __cl_gen_ret = __cl_gen_to_be_invoked.SceneIsUnloading( _sceneAssetName);
			LuaDLL.lua_pushboolean(L, __cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetUnloadingSceneAssetNames(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
			string[] __cl_gen_ret = __cl_gen_to_be_invoked.GetUnloadingSceneAssetNames(  );
			ToLua.Push(L, (Array)__cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		try {
			// The overload is chosen by the stack size: comp:LoadScene("a") gives 2 values and
			// calls the name-only form, while comp:LoadScene("a", t) gives 3 and also passes user
			// data. Any other count reaches the throw at the end.
			int count = LuaDLL.lua_gettop(L);

			if(count == 2)
			{
				global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
				string _sceneAssetName = ToLua.CheckString(L, 2);
				__cl_gen_to_be_invoked.LoadScene( _sceneAssetName );
				// Returns 0 because LoadScene pushes nothing back to Lua.
				return 0;
			}
			if(count == 3)
			{
				global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
				string _sceneAssetName = ToLua.CheckString(L, 2);
				// ToVarObject accepts any Lua value, so the user-data argument is converted but
				// not type-checked.
				object _userData = ToLua.ToVarObject(L, 3);
				__cl_gen_to_be_invoked.LoadScene( _sceneAssetName, _userData );
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SceneComponent.LoadScene");
		} catch(System.Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadScene(IntPtr L)
	{
		try {
			// Uses the same count-based dispatch as LoadScene: 2 values select the name-only call
			// and 3 add user data.
			int count = LuaDLL.lua_gettop(L);

			if(count == 2)
			{
				global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
				string _sceneAssetName = ToLua.CheckString(L, 2);
				__cl_gen_to_be_invoked.UnloadScene( _sceneAssetName );
				return 0;
			}
			if(count == 3)
			{
				global::UnityGameFramework.Runtime.SceneComponent __cl_gen_to_be_invoked = (global::UnityGameFramework.Runtime.SceneComponent)ToLua.CheckObject(L, 1, typeof(global::UnityGameFramework.Runtime.SceneComponent));
				string _sceneAssetName = ToLua.CheckString(L, 2);
				object _userData = ToLua.ToVarObject(L, 3);
				__cl_gen_to_be_invoked.UnloadScene( _sceneAssetName, _userData );
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SceneComponent.UnloadScene");
		} catch(System.Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSceneName(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			// GetSceneName is static, so there is no receiver and the asset name sits at index 1.
			// It must be called with dot syntax, because colon syntax would push 2 values and fail
			// the count check.
			string _assetName = ToLua.CheckString(L, 1);
			string __cl_gen_ret = global::UnityGameFramework.Runtime.SceneComponent.GetSceneName( _assetName );
			LuaDLL.lua_pushstring(L, __cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast without a type check; comparing them with
			// UnityEngine.Object's == means a destroyed object compares equal to nil.
			UnityEngine.Object _left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object _right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool __cl_gen_ret = _left == _right;
			LuaDLL.lua_pushboolean(L, __cl_gen_ret);
			return 1;
		}
		catch(Exception __gen_e) {
			return LuaDLL.toluaL_exception(L, __gen_e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _g_get_MainCamera(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass the receiver, possibly still
		// null, to the exception helper together with the nil-index message.
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Camera __cl_gen_ret = ((global::UnityGameFramework.Runtime.SceneComponent)o).MainCamera;
			// PushSealed is used because Camera is a sealed type.
			ToLua.PushSealed<UnityEngine.Camera>(L, __cl_gen_ret);
			return 1;
		} catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MainCamera on a nil value");
		}
	}
}
