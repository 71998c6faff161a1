/*
 * Exposes ConfigComponent to Lua scripts through tolua. Register builds the Lua class table and
 * ties each script-visible name to one of the static callbacks below. Each callback reads its
 * receiver and arguments from the Lua stack, calls the matching C# member, pushes any result, and
 * returns how many values it pushed. Register has to run on a LuaState before scripts can use
 * these names. Exceptions thrown inside a callback are caught and turned into Lua errors by
 * toluaL_exception, so they do not cross the native boundary.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

public class UnityGameFramework_Runtime_ConfigComponentWrap
{
	public static void Register(LuaState L)
	{
		// Declares ConfigComponent with GameFrameworkComponent as its base type; every RegFunction
		// and RegVar call up to EndClass attaches to this class.
		L.BeginClass(typeof(UnityGameFramework.Runtime.ConfigComponent), typeof(UnityGameFramework.Runtime.GameFrameworkComponent));
		L.RegFunction("InitBuildInfo", InitBuildInfo);
		L.RegFunction("InitDefaultDictionary", InitDefaultDictionary);
		L.RegFunction("GetLaunchWebUrl", GetLaunchWebUrl);
		L.RegFunction("IsResolve", IsResolve);
		// __eq and __tostring are Lua metamethods, so == and tostring() on a wrapped component are
		// routed to op_Equality and ToLua.op_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("UpdateResourceFormTemplate", get_UpdateResourceFormTemplate, set_UpdateResourceFormTemplate);
		L.RegVar("DialogForm", get_DialogForm, set_DialogForm);
		// A null setter makes DeviceModelConfig and BuildInfo read-only from Lua; only the two
		// GameObject properties accept assignment.
		L.RegVar("DeviceModelConfig", get_DeviceModelConfig, null);
		L.RegVar("BuildInfo", get_BuildInfo, null);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitBuildInfo(IntPtr L)
	{
		try
		{
			// A method-style call such as comp:InitBuildInfo() puts the component at stack index
			// 1, so a count of exactly one means no further parameters. CheckObject raises a Lua
			// error if that slot does not hold a ConfigComponent.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)ToLua.CheckObject<UnityGameFramework.Runtime.ConfigComponent>(L, 1);
			obj.InitBuildInfo();
			// Returning 0 tells Lua that no result values were pushed.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitDefaultDictionary(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)ToLua.CheckObject<UnityGameFramework.Runtime.ConfigComponent>(L, 1);
			obj.InitDefaultDictionary();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLaunchWebUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)ToLua.CheckObject<UnityGameFramework.Runtime.ConfigComponent>(L, 1);
			string o = obj.GetLaunchWebUrl();
			LuaDLL.lua_pushstring(L, o);
			// Returning 1 tells Lua that the single pushed string is the call's result.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsResolve(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)ToLua.CheckObject<UnityGameFramework.Runtime.ConfigComponent>(L, 1);
			bool o = obj.IsResolve();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Compares through UnityEngine.Object's overloaded == rather than plain reference
			// equality, so Unity's handling of destroyed objects also applies to Lua ==.
			bool o = a1 == a2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UpdateResourceFormTemplate(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, which
		// reports a nil receiver with the given message.
		object o = null;
		try
		{
			// The receiver is read with ToObject rather than CheckObject. A nil receiver leaves o
			// null, the property access then throws, and the catch reports it as indexing a nil
			// value.
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)o;
			UnityEngine.GameObject ret = obj.UpdateResourceFormTemplate;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateResourceFormTemplate on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DialogForm(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)o;
			UnityEngine.GameObject ret = obj.DialogForm;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DialogForm on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DeviceModelConfig(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)o;
			GameFramework.Config.DeviceModelConfig ret = obj.DeviceModelConfig;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DeviceModelConfig on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BuildInfo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)o;
			GameFramework.Config.BuildInfo ret = obj.BuildInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BuildInfo on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UpdateResourceFormTemplate(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)o;
			// CheckObject with the GameObject type validates the assigned value at stack index 2
			// and raises a Lua error if it is of another type.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.UpdateResourceFormTemplate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateResourceFormTemplate on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DialogForm(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ConfigComponent obj = (UnityGameFramework.Runtime.ConfigComponent)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.DialogForm = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DialogForm on a nil value");
		}
	}
}
