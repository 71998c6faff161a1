/*
 * Exposes a PageView component to Lua scripts through the ToLua binding layer. Register builds the
 * Lua class table and maps each Lua name to a static callback. Each callback reads its arguments
 * off the Lua stack, forwards the call to the PageView instance, and returns how many values it
 * pushed back. Register has to run against the LuaState before any Lua code uses these names. A
 * managed exception inside a callback is turned into a Lua error instead of escaping into native
 * code.
 */
using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PageViewWrap
{
	public static void Register(LuaState L)
	{
		// Registration has to happen between BeginClass and EndClass, and naming MonoBehaviour as
		// the base links this class to that binding.
		L.BeginClass(typeof(PageView), typeof(MonoBehaviour), null);
		L.RegFunction("OnBeginDrag", new LuaCSFunction(PageViewWrap.OnBeginDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(PageViewWrap.OnEndDrag));
		L.RegFunction("jumpPageto", new LuaCSFunction(PageViewWrap.jumpPageto));
		L.RegFunction("lastPage", new LuaCSFunction(PageViewWrap.lastPage));
		L.RegFunction("nextPage", new LuaCSFunction(PageViewWrap.nextPage));
		L.RegFunction("getcurrentPageIndex", new LuaCSFunction(PageViewWrap.getcurrentPageIndex));
		L.RegFunction("resetValue", new LuaCSFunction(PageViewWrap.resetValue));
		// Hooking __eq makes Lua's == use Unity's overloaded equality instead of comparing raw
		// userdata.
		L.RegFunction("__eq", new LuaCSFunction(PageViewWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so Lua reads and writes smooting as if it were a
		// field.
		L.RegVar("smooting", new LuaCSFunction(PageViewWrap.get_smooting), new LuaCSFunction(PageViewWrap.set_smooting));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call back into this static method under AOT compilation
	/// such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		int result;
		try
		{
			// A colon call passes the instance as argument 1, so two arguments means self plus the
			// event data. Any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			PointerEventData eventData = (PointerEventData)ToLua.CheckObject<PointerEventData>(L, 2);
			pageView.OnBeginDrag(eventData);
			// The return value is the number of results left on the Lua stack, so zero means the
			// Lua call yields nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the exception into a Lua error instead of letting it unwind
			// through native frames.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			PointerEventData eventData = (PointerEventData)ToLua.CheckObject<PointerEventData>(L, 2);
			pageView.OnEndDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int jumpPageto(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			// Lua numbers arrive as double, and the cast truncates toward zero. For example, 2.9
			// jumps to page 2 and -0.5 to page 0.
			int page = (int)LuaDLL.luaL_checknumber(L, 2);
			pageView.jumpPageto(page);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int lastPage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			pageView.lastPage();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int nextPage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			pageView.nextPage();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getcurrentPageIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			int currentPageIndex = pageView.getcurrentPageIndex();
			// The index is pushed as a Lua integer, and the returned 1 reports that single result.
			LuaDLL.lua_pushinteger(L, currentPageIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int resetValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PageView pageView = (PageView)ToLua.CheckObject<PageView>(L, 1);
			// The index is argument 2 and the page count is argument 3. Both are truncated in the
			// same way as jumpPageto's argument.
			int currentIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int pageNum = (int)LuaDLL.luaL_checknumber(L, 3);
			pageView.resetValue(currentIndex, pageNum);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used here, so a destroyed component compares
			// equal to nil. A value that is not a UnityEngine.Object fails the cast and reaches
			// the catch.
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_smooting(IntPtr L)
	{
		int result;
		// obj is declared outside the try so the handler can pass along whatever receiver was
		// read, together with the nil-index message.
		object obj = null;
		try
		{
			// Unlike CheckObject, ToObject does no type check, so a wrong type only fails at the
			// cast and then reaches the catch.
			obj = ToLua.ToObject(L, 1);
			float smooting = ((PageView)obj).smooting;
			LuaDLL.lua_pushnumber(L, smooting);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index smooting on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_smooting(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PageView pageView = (PageView)obj;
			// The receiver is argument 1 and the new value is argument 2. The double is narrowed
			// to float.
			float smooting = (float)LuaDLL.luaL_checknumber(L, 2);
			pageView.smooting = smooting;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index smooting on a nil value");
		}
		return result;
	}
}
