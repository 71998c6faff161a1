/*
 * Exposes DataTableComponent to Lua through tolua, with one static callback per script-visible
 * member. Most methods are overloaded in C#, so each callback counts the values on the Lua stack
 * and, for LoadDataTable, also checks the type of the fifth value to pick an overload. The
 * receiver sits at index 1 and the data-table type, read by CheckMonoType, sits at index 2. A
 * count or type that matches no branch ends in luaL_throw with the method's name. Exceptions
 * raised in any branch are turned into Lua errors by the surrounding catch.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

public class UnityGameFramework_Runtime_DataTableComponentWrap
{
	public static void Register(LuaState L)
	{
		// Registers the members under DataTableComponent with GameFrameworkComponent as its base
		// type; Count has no setter, so it is read-only from Lua.
		L.BeginClass(typeof(UnityGameFramework.Runtime.DataTableComponent), typeof(UnityGameFramework.Runtime.GameFrameworkComponent));
		L.RegFunction("LoadDataTable", LoadDataTable);
		L.RegFunction("HasDataTable", HasDataTable);
		L.RegFunction("GetDataTable", GetDataTable);
		L.RegFunction("GetAllDataTables", GetAllDataTables);
		L.RegFunction("CreateDataTable", CreateDataTable);
		L.RegFunction("DestroyDataTable", DestroyDataTable);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadDataTable(IntPtr L)
	{
		try
		{
			// lua_gettop counts every stack value, including the component at index 1. For
			// example, comp:LoadDataTable(t, "a", "b") gives 4 and selects the three-parameter
			// overload.
			int count = LuaDLL.lua_gettop(L);
			
			if(count == 4)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				// The data-table type arrives from Lua as a type value at index 2 and is read as a
				// System.Type, not as a generic parameter.
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.LoadDataTable(arg0, arg1, arg2);
				return 0;
			}
			else if(count == 5 && TypeChecker.CheckTypes<string>(L, 5))
			{
				// The string test on the fifth value is tried before the object test. A string
				// fifth argument therefore reaches the string overload, and only other values fall
				// through to the next branch.
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				string arg3 = ToLua.ToString(L, 5);
				obj.LoadDataTable(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if(count == 5 && TypeChecker.CheckTypes<object>(L, 5))
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				// ToVarObject converts the Lua value at index 5 into a C# object for the overload
				// whose last parameter is object.
				object arg3 = ToLua.ToVarObject(L, 5);
				obj.LoadDataTable(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if(count == 6)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				// With six values, the fifth must be a string (CheckString raises an error
				// otherwise) and the sixth is passed on as an object.
				string arg3 = ToLua.CheckString(L, 5);
				object arg4 = ToLua.ToVarObject(L, 6);
				obj.LoadDataTable(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Any other count, such as 3 or 7, or a fifth value that passes neither type test,
			// reaches this Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.DataTableComponent.LoadDataTable");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasDataTable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// HasDataTable, GetDataTable and DestroyDataTable share this dispatch. Two stack
			// values call the type-only overload, for example comp:HasDataTable(t). Three values
			// add a name string taken from index 3.
			if(count == 2)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				bool o = obj.HasDataTable(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if(count == 3)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool o = obj.HasDataTable(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.DataTableComponent.HasDataTable");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDataTable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			if(count == 2)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				GameFramework.DataTable.DataTableBase o = obj.GetDataTable(arg0);
				// PushObject hands the returned DataTableBase to Lua as the call's single result.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if(count == 3)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.DataTable.DataTableBase o = obj.GetDataTable(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.DataTableComponent.GetDataTable");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllDataTables(IntPtr L)
	{
		try
		{
			// Only the receiver is expected here; CheckArgsCount raises an error for any other
			// count.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
			GameFramework.DataTable.DataTableBase[] o = obj.GetAllDataTables();
			// The whole DataTableBase array is pushed as one value, so Lua receives a single array
			// result rather than several return values.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateDataTable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// CreateDataTable's counts are one higher than HasDataTable's. Three values call
			// (type, name), and four call (type, name, another string from index 4).
			if(count == 3)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.DataTable.DataTableBase o = obj.CreateDataTable(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if(count == 4)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				GameFramework.DataTable.DataTableBase o = obj.CreateDataTable(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.DataTableComponent.CreateDataTable");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyDataTable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			if(count == 2)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				// The bool returned by DestroyDataTable becomes the single Lua result.
				bool o = obj.DestroyDataTable(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if(count == 3)
			{
				UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.DataTableComponent));
				System.Type arg0 = ToLua.CheckMonoType(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool o = obj.DestroyDataTable(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.DataTableComponent.DestroyDataTable");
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
			// Uses UnityEngine.Object's overloaded ==, matching the equality rule used for other
			// wrapped Unity objects.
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
	private static int get_Count(IntPtr L)
	{
		object o = null;
		try
		{
			// As in the other property getters, ToObject lets a nil receiver leave o null, so the
			// catch can report an attempt to index Count on a nil value.
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.DataTableComponent obj = (UnityGameFramework.Runtime.DataTableComponent)o;
			int ret = obj.Count;
			// Count reaches Lua as an integer through lua_pushinteger.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
