/// <summary>
/// Exposes EntityLogic to Lua through ToLua. Register builds a class table with MonoBehaviour as
/// its base, then binds an equality metamethod, a string metamethod and four properties before
/// closing the table. Each callback reads its target object from Lua stack slot 1, reads or writes
/// the C# member, pushes any result and returns the number of values pushed. Exceptions are caught
/// inside each callback and passed to toluaL_exception, which turns them into Lua errors.
/// </summary>
public class UnityGameFramework_Runtime_EntityLogicWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityGameFramework.Runtime.EntityLogic), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter makes Entity, IsAvailable and CachedTransform read-only from Lua. Name is
		// the only property bound with a setter.
		L.RegVar("Entity", new LuaInterface.LuaCSFunction(get_Entity), null);
		L.RegVar("Name", new LuaInterface.LuaCSFunction(get_Name), new LuaInterface.LuaCSFunction(set_Name));
		L.RegVar("IsAvailable", new LuaInterface.LuaCSFunction(get_IsAvailable), null);
		L.RegVar("CachedTransform", new LuaInterface.LuaCSFunction(get_CachedTransform), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Exactly two operands are accepted. Any other count throws, and the catch block
			// reports it as a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object o1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded equality, so a destroyed object compares
			// equal to null. For example, comparing a destroyed entity logic with nil yields true.
			bool o = o1 == o2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// The return value tells Lua how many results were pushed, here the single boolean.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Entity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.Entity ret = ((UnityGameFramework.Runtime.EntityLogic)o).Entity;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The object read from the stack is passed along with the message, so a failed cast on
			// a nil receiver can be reported as a nil index.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Entity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((UnityGameFramework.Runtime.EntityLogic)o).Name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsAvailable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((UnityGameFramework.Runtime.EntityLogic)o).IsAvailable;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAvailable on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CachedTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((UnityGameFramework.Runtime.EntityLogic)o).CachedTransform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CachedTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.EntityLogic obj = (UnityGameFramework.Runtime.EntityLogic)o;
			// The argument at slot 2 must be a string. A value of any other type raises an error
			// before Name is assigned.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Name = arg0;
			// Setters push nothing, so they return zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}
}
