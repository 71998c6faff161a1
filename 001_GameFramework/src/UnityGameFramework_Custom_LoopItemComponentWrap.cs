/// <summary>
/// Binds the C# LoopItemComponent into a tolua LuaState so Lua scripts can call two of its methods,
/// compare instances and read or write four of its properties. Register runs once to attach every
/// name to the class, and from then on each static callback runs when Lua touches that name. Each
/// callback reads its arguments from the Lua stack by position, with the component always in slot
/// 1, then calls the C# member. It pushes any result and returns how many values it left for Lua.
/// Any exception thrown inside a callback is caught and handed back to Lua as an error.
/// </summary>
public class UnityGameFramework_Custom_LoopItemComponentWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call sits between BeginClass and EndClass, because the names
	/// attach to the class that BeginClass opened; registering after EndClass would not land on
	/// this class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type is given as the base, so the Lua-side class is set up as derived from
		// the GameFrameworkComponent binding rather than standing alone.
		L.BeginClass(typeof(UnityGameFramework.Custom.LoopItemComponent), typeof(UnityGameFramework.Runtime.GameFrameworkComponent));
		L.RegFunction("ShowLoopItem", ShowLoopItem);
		L.RegFunction("HideLoopItem", HideLoopItem);
		// __eq is the Lua metamethod behind ==, so comparing two components in Lua routes through
		// op_Equality below instead of Lua's raw reference test.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each of these four properties gets both a getter and a setter, so all four are readable
		// and writable from Lua.
		L.RegVar("InstanceAutoReleaseInterval", get_InstanceAutoReleaseInterval, set_InstanceAutoReleaseInterval);
		L.RegVar("InstanceCapacity", get_InstanceCapacity, set_InstanceCapacity);
		L.RegVar("InstanceExpireTime", get_InstanceExpireTime, set_InstanceExpireTime);
		L.RegVar("InstancePriority", get_InstancePriority, set_InstancePriority);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled platforms need before Lua can call back into it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowLoopItem(System.IntPtr L)
	{
		try
		{
			// Expects four slots: the component, a GameObject, a string and one value of any type;
			// any other count raises a Lua error before the component is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItemComponent));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// ToVarObject takes any Lua value, so this last argument gets no type check and is
			// passed to ShowLoopItem as a plain object.
			object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
			GameFramework.UI.Extension.ILoopItem o = obj.ShowLoopItem(arg0,arg1,arg2);
			// The returned ILoopItem is pushed as one value, which is why the method returns 1.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Turning the exception into a Lua error keeps a C# exception from crossing back into
			// the native Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideLoopItem(System.IntPtr L)
	{
		try
		{
			// Three slots: the component, the ILoopItem to hide and one untyped value; nothing is
			// pushed, so the method returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Custom.LoopItemComponent));
			GameFramework.UI.Extension.ILoopItem arg0 = (GameFramework.UI.Extension.ILoopItem)LuaInterface.ToLua.CheckObject<GameFramework.UI.Extension.ILoopItem>(L, 2);
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			obj.HideLoopItem(arg0,arg1);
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
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null; a Lua value that is not a UnityEngine.Object fails the cast above and
			// becomes a Lua error.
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
	static int get_InstanceAutoReleaseInterval(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read from slot 1 along with
		// the nil-index message.
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil in slot 1 gives a null o, which casts without error; reading the property on
			// the next line then throws, and the catch reports it with the message naming this
			// property.
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			System.Single ret = obj.InstanceAutoReleaseInterval;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceAutoReleaseInterval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InstanceCapacity(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			System.Int32 ret = obj.InstanceCapacity;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceCapacity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InstanceExpireTime(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			System.Single ret = obj.InstanceExpireTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceExpireTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InstancePriority(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			System.Int32 ret = obj.InstancePriority;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstancePriority on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_InstanceAutoReleaseInterval(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			// The Lua number arrives as a double and is narrowed to float, so a value such as 0.1
			// is stored with float precision.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.InstanceAutoReleaseInterval = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceAutoReleaseInterval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_InstanceCapacity(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			// The cast truncates toward zero: 3.9 from Lua becomes 3 and -2.7 becomes -2.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.InstanceCapacity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceCapacity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_InstanceExpireTime(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.InstanceExpireTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstanceExpireTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_InstancePriority(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Custom.LoopItemComponent obj = (UnityGameFramework.Custom.LoopItemComponent)o;
			// Same truncation as the capacity setter, so a fractional priority such as 1.5 is
			// stored as 1.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.InstancePriority = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstancePriority on a nil value");
		}
	}
}
