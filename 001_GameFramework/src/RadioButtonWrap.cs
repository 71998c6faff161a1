/*
 * Exposes a RadioButton component to Lua scripts through ToLua. Register publishes two methods,
 * equality, string conversion, and five read/write properties: button, game object, text and color
 * arrays plus a page count. Each callback pulls its arguments off the Lua stack, calls into the
 * RadioButton, and returns the number of values it pushed. Exceptions are converted into Lua
 * errors instead of escaping into native code. Array getters hand the array to ToLua.Push. Array
 * setters validate the incoming value with ToLua's array checks and then replace the whole array
 * reference.
 */
using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.UI;

public class RadioButtonWrap
{
	public static void Register(LuaState L)
	{
		// As with PageView, members are registered between BeginClass and EndClass, with
		// MonoBehaviour named as the base binding.
		L.BeginClass(typeof(RadioButton), typeof(MonoBehaviour), null);
		L.RegFunction("GetValue", new LuaCSFunction(RadioButtonWrap.GetValue));
		L.RegFunction("OpenPage", new LuaCSFunction(RadioButtonWrap.OpenPage));
		L.RegFunction("__eq", new LuaCSFunction(RadioButtonWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar binds the getter first and the setter second, so Lua sees these names as
		// plain fields.
		L.RegVar("Buttons", new LuaCSFunction(RadioButtonWrap.get_Buttons), new LuaCSFunction(RadioButtonWrap.set_Buttons));
		L.RegVar("gameObjects", new LuaCSFunction(RadioButtonWrap.get_gameObjects), new LuaCSFunction(RadioButtonWrap.set_gameObjects));
		L.RegVar("texts", new LuaCSFunction(RadioButtonWrap.get_texts), new LuaCSFunction(RadioButtonWrap.set_texts));
		L.RegVar("colors", new LuaCSFunction(RadioButtonWrap.get_colors), new LuaCSFunction(RadioButtonWrap.set_colors));
		L.RegVar("pageNum", new LuaCSFunction(RadioButtonWrap.get_pageNum), new LuaCSFunction(RadioButtonWrap.set_pageNum));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetValue(IntPtr L)
	{
		int result;
		try
		{
			// The only argument is the receiver from a colon call. Nothing is pushed afterwards,
			// so the Lua call returns no values whatever GetValue does.
			ToLua.CheckArgsCount(L, 1);
			RadioButton radioButton = (RadioButton)ToLua.CheckObject<RadioButton>(L, 1);
			radioButton.GetValue();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenPage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RadioButton radioButton = (RadioButton)ToLua.CheckObject<RadioButton>(L, 1);
			// The page number is truncated toward zero, so 1.7 opens page 1.
			int openPage = (int)LuaDLL.luaL_checknumber(L, 2);
			radioButton.OpenPage(openPage);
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
			// Unity's overloaded == is used, so a destroyed RadioButton compares equal to nil.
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
	private static int get_Buttons(IntPtr L)
	{
		int result;
		// obj lives outside the try so the handler can report the receiver with the nil-index
		// message.
		object obj = null;
		try
		{
			// ToObject does not type-check, so a wrong receiver fails at the cast and is turned
			// into a Lua error.
			obj = ToLua.ToObject(L, 1);
			Button[] buttons = ((RadioButton)obj).Buttons;
			// The returned 1 tells Lua that ToLua.Push left one value on the stack.
			ToLua.Push(L, buttons);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Buttons on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameObjects(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameObject[] gameObjects = ((RadioButton)obj).gameObjects;
			ToLua.Push(L, gameObjects);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameObjects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_texts(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Text[] texts = ((RadioButton)obj).texts;
			ToLua.Push(L, texts);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index texts on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colors(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Color[] colors = ((RadioButton)obj).colors;
			ToLua.Push(L, colors);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index colors on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pageNum(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int pageNum = ((RadioButton)obj).pageNum;
			// pageNum goes back to Lua as an integer, not as a float.
			LuaDLL.lua_pushinteger(L, pageNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pageNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Buttons(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadioButton radioButton = (RadioButton)obj;
			// CheckObjectArray validates argument 2 as a Button array and raises a Lua error
			// otherwise. The assignment swaps in that array instead of editing elements in place.
			Button[] array = ToLua.CheckObjectArray<Button>(L, 2);
			radioButton.Buttons = array;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Buttons on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gameObjects(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadioButton radioButton = (RadioButton)obj;
			// The same array check applies with GameObject as the element type.
			GameObject[] array = ToLua.CheckObjectArray<GameObject>(L, 2);
			radioButton.gameObjects = array;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameObjects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_texts(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadioButton radioButton = (RadioButton)obj;
			// Argument 2 must be convertible to a Text array.
			Text[] array = ToLua.CheckObjectArray<Text>(L, 2);
			radioButton.texts = array;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index texts on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colors(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadioButton radioButton = (RadioButton)obj;
			// Color is a struct, so the struct-array check is used here instead of the
			// object-array one.
			Color[] array = ToLua.CheckStructArray<Color>(L, 2);
			radioButton.colors = array;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index colors on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pageNum(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RadioButton radioButton = (RadioButton)obj;
			// Lua numbers are doubles, so the cast truncates toward zero. For example, 3.8 stores
			// a pageNum of 3.
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			radioButton.pageNum = value;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pageNum on a nil value");
		}
		return result;
	}
}
