/// <summary>
/// Binds the C# LoopItem MonoBehaviour into a tolua LuaState so Lua scripts can drive it. Lua can
/// call its show, hide, update, recycle, destroy and reset steps and its init and loadGameObjects
/// methods, and can reach six of its properties. Register attaches all the names once. After that,
/// each static callback reads arguments from the Lua stack by position, with the LoopItem in slot
/// 1, then calls the C# member and pushes any result. It returns the number of values pushed. Four
/// of the properties are given no setter, so Lua can only read them; self and LoopItemAssetName can
/// also be assigned. Exceptions are caught in every callback and passed back to Lua as errors.
/// </summary>
public class UnityGameFramework_Custom_LoopItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// MonoBehaviour is named as the base, so the Lua class is set up as derived from that
		// binding.
		L.BeginClass(typeof(UnityGameFramework.Custom.LoopItem), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Init", Init);
		L.RegFunction("OnHide", OnHide);
		L.RegFunction("OnRecycle", OnRecycle);
		L.RegFunction("OnShow", OnShow);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("loadGameObjects", loadGameObjects);
		L.RegFunction("OnDestroy", OnDestroy);
		L.RegFunction("Reset", Reset);
		// Lua's == on two LoopItems goes through op_Equality below, which uses Unity's object
		// comparison.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Only self and LoopItemAssetName get setters; the null setter slots on the other four
		// leave them read-only from Lua.
		L.RegVar("self", get_self, set_self);
		L.RegVar("CachedTransform", get_CachedTransform, null);
		L.RegVar("IsNewInstance", get_IsNewInstance, null);
		L.RegVar("LoopItemAssetName", get_LoopItemAssetName, set_LoopItemAssetName);
		L.RegVar("LoopItemId", get_LoopItemId, null);
		L.RegVar("LoopItemObj", get_LoopItemObj, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method on ahead-of-time compiled
	/// platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Five slots: the LoopItem, an integer, a string, a boolean and one untyped value; any
			// other count is rejected before Init runs.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			// The number is truncated toward zero, so passing 7.8 from Lua gives Init the value 7.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// This slot must hold a Lua boolean; a value of another type raises an error instead
			// of being read by Lua truthiness.
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			// Any Lua value is accepted here and passed through as an object with no type check.
			object arg3 = LuaInterface.ToLua.ToVarObject(L, 5);
			obj.Init(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			// Turning the exception into a Lua error keeps the C# exception from unwinding through
			// the native Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnHide(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.OnHide(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRecycle(System.IntPtr L)
	{
		try
		{
			// Only the LoopItem itself is passed; the call pushes nothing, so the method returns
			// 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			obj.OnRecycle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.OnShow(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			// Both numbers are narrowed from double to float before OnUpdate sees them, so fine
			// fractions lose precision.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.OnUpdate(arg0,arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loadGameObjects(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			// Slot 2 must be a Lua table; any other type raises an error before loadGameObjects is
			// called.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.loadGameObjects(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			obj.OnDestroy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItem));
			obj.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == overload, so a destroyed LoopItem compares equal
			// to nil; a Lua value that is not a UnityEngine.Object fails the cast and becomes a
			// Lua error.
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
	static int get_self(System.IntPtr L)
	{
		// Kept outside the try so the catch can report what slot 1 held along with the nil-index
		// message.
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil in slot 1 casts to null without error; reading self on the next line then
			// throws, and the catch turns that into the message for indexing self on nil.
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			LuaInterface.LuaTable ret = obj.self;
			// The LuaTable held on the C# side is pushed back as a table value, so Lua gets the
			// same table that set_self stored.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index self on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CachedTransform(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			UnityEngine.RectTransform ret = obj.CachedTransform;
			// PushSealed skips the runtime type lookup that a general push would do, which fits
			// here because RectTransform is sealed and the value cannot be a more derived type.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CachedTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsNewInstance(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			System.Boolean ret = obj.IsNewInstance;
			// Pushed as a Lua boolean, so Lua code can test it directly in an if.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsNewInstance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoopItemAssetName(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			System.String ret = obj.LoopItemAssetName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoopItemAssetName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoopItemId(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			System.Int32 ret = obj.LoopItemId;
			// The int goes onto the stack as a Lua integer rather than a float number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoopItemId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoopItemObj(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			UnityEngine.GameObject ret = obj.LoopItemObj;
			// Pushed the same way as CachedTransform, since GameObject is also a sealed type.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoopItemObj on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_self(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			// Only a Lua table is accepted; assigning a number, string or nil to self raises an
			// error and leaves the stored table unchanged.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.self = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index self on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LoopItemAssetName(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItem obj = (UnityGameFramework.Custom.LoopItem)o;
			// Slot 2 must be a string; after the check the value replaces the asset name on the
			// LoopItem.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.LoopItemAssetName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoopItemAssetName on a nil value");
		}
	}
}
