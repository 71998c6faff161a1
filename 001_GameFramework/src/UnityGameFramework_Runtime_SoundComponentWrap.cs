/*
 * Exposes a SoundComponent to Lua through ToLua by registering a class table whose functions and
 * read-only properties call into the component. Register must run on a LuaState before Lua code
 * can reach any of these members. Every callback follows the same path: it reads the component
 * from stack slot 1, reads the remaining arguments from the following slots, calls the matching C#
 * member, pushes any result, and returns how many values it pushed. Methods with several C#
 * overloads choose one by the number of values on the stack and, where counts tie, by runtime type
 * tests applied in a fixed order. Any exception thrown on the C# side is handed to
 * LuaDLL.toluaL_exception, which turns it into a Lua error rather than letting it unwind through
 * native code.
 */
using System;
using LuaInterface;

public class UnityGameFramework_Runtime_SoundComponentWrap
{
	/// <summary>
	/// Builds the Lua class table; the second type passed to BeginClass sets GameFrameworkComponent
	/// as the base, so members registered for that base stay reachable from a SoundComponent value.
	/// Registration must sit between BeginClass and EndClass, because functions and variables are
	/// attached to whichever class is currently open.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityGameFramework.Runtime.SoundComponent), typeof(UnityGameFramework.Runtime.GameFrameworkComponent));
		L.RegFunction("HasSoundGroup", new LuaCSFunction(HasSoundGroup));
		L.RegFunction("GetSoundGroup", new LuaCSFunction(GetSoundGroup));
		L.RegFunction("GetAllSoundGroups", new LuaCSFunction(GetAllSoundGroups));
		L.RegFunction("AddSoundGroup", new LuaCSFunction(AddSoundGroup));
		L.RegFunction("GetAllLoadingSoundSerialIds", new LuaCSFunction(GetAllLoadingSoundSerialIds));
		L.RegFunction("IsLoadingSound", new LuaCSFunction(IsLoadingSound));
		L.RegFunction("PlaySound", new LuaCSFunction(PlaySound));
		L.RegFunction("PlaySoundByByte", new LuaCSFunction(PlaySoundByByte));
		L.RegFunction("StopSound", new LuaCSFunction(StopSound));
		L.RegFunction("StopAllLoadedSounds", new LuaCSFunction(StopAllLoadedSounds));
		L.RegFunction("StopAllLoadingSounds", new LuaCSFunction(StopAllLoadingSounds));
		L.RegFunction("PauseSound", new LuaCSFunction(PauseSound));
		L.RegFunction("ResumeSound", new LuaCSFunction(ResumeSound));
		L.RegFunction("SetSoundGroupMuteVolume", new LuaCSFunction(SetSoundGroupMuteVolume));
		// Lua's __eq metamethod routes through op_Equality, so comparing two wrapped components
		// with == in Lua uses the UnityEngine.Object equality operator instead of raw userdata
		// identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter makes SoundGroupCount and AudioMixer read-only from Lua; only
		// their getter callbacks are registered.
		L.RegVar("SoundGroupCount", new LuaCSFunction(get_SoundGroupCount), null);
		L.RegVar("AudioMixer", new LuaCSFunction(get_AudioMixer), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, which IL2CPP/AOT builds need in order
	/// to hand a static managed method to native Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HasSoundGroup(IntPtr L)
	{
		try
		{
			// The expected count includes the component itself in slot 1, so 2 means self plus one
			// group name; a call such as comp:HasSoundGroup("Music") puts comp in slot 1 and
			// "Music" in slot 2.
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.HasSoundGroup(arg0);
			// Returning 1 tells Lua that exactly one value, the pushed boolean, is this call's
			// result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSoundGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.Sound.ISoundGroup o = obj.GetSoundGroup(arg0);
			// PushObject wraps the returned ISoundGroup as userdata so Lua can go on calling
			// members on the same group instance.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAllSoundGroups(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			GameFramework.Sound.ISoundGroup[] o = obj.GetAllSoundGroups();
			// The array is pushed as a single value, so Lua receives one object rather than a
			// multiple return.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddSoundGroup(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, self included, and this count
			// alone chooses the overload, because the two forms differ in length.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				// luaL_checknumber returns a double, and the cast to int truncates toward zero, so
				// 2.9 passed from Lua becomes 2.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.AddSoundGroup(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				// Six stack values (self, name, two booleans, a float and an int) select the
				// longer AddSoundGroup overload; any count other than 3 or 6 falls through to the
				// error branch.
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				// The Lua number is narrowed from double to float, so values carrying more
				// precision than a float can hold are rounded.
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				bool o = obj.AddSoundGroup(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error that names the method, so a call with an
				// unsupported argument count fails visibly on the Lua side instead of returning
				// nothing.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.AddSoundGroup");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAllLoadingSoundSerialIds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			int[] o = obj.GetAllLoadingSoundSerialIds();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsLoadingSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			// The id is read as a Lua number and truncated to int, which means a fractional value
			// such as 7.5 is looked up as 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsLoadingSound(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PlaySound(IntPtr L)
	{
		try
		{
			// Branches are tested from top to bottom and the first match wins; within each
			// argument count the typed tests come before the System.Object test, so a
			// PlaySoundParams, Entity or Vector3 in slot 4 is matched to its own overload before
			// the catch-all can accept it.
			int count = LuaDLL.lua_gettop(L);

			// Three values mean self plus two strings, passed on as the two string arguments of
			// the shortest PlaySound overload, and the int the call returns is pushed back to Lua.
			if (count == 3)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int o = obj.PlaySound(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// ToObject is enough here because the preceding CheckTypes test has already
				// confirmed the type at this slot.
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityGameFramework.Runtime.Entity arg2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// ToVector3 reads the Lua-side vector at slot 4 into a UnityEngine.Vector3 value.
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// ToVarObject converts whatever Lua value sits in slot 4 into a C# object, which
				// is then passed as the final, loosely typed argument.
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams, UnityGameFramework.Runtime.Entity>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				UnityGameFramework.Runtime.Entity arg3 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 5);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams, UnityEngine.Vector3>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 5);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams, System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityGameFramework.Runtime.Entity arg2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, System.Object>(L, 5))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// CheckObject enforces the type of slot 4 on entry to this branch, since the
				// branch condition only looked at slots 5 and 6.
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.CheckObject(L, 4, typeof(GameFramework.Sound.PlaySoundParams));
				UnityGameFramework.Runtime.Entity arg3 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes<UnityEngine.Vector3, System.Object>(L, 5))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.CheckObject(L, 4, typeof(GameFramework.Sound.PlaySoundParams));
				UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Reached when no count-and-type combination matched, for example two values or
				// seven values.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.PlaySound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PlaySoundByByte(IntPtr L)
	{
		try
		{
			// PlaySoundByByte mirrors PlaySound's dispatch, with a byte buffer in slot 2 in place
			// of the first string.
			int count = LuaDLL.lua_gettop(L);

			// Three values mean self, a byte buffer and a string.
			if (count == 3)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				// CheckByteBuffer reads slot 2 as a byte array and raises a Lua error if that slot
				// cannot be read as one.
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int o = obj.PlaySoundByByte(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityGameFramework.Runtime.Entity arg2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 4);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams, UnityGameFramework.Runtime.Entity>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				UnityGameFramework.Runtime.Entity arg3 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 5);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<GameFramework.Sound.PlaySoundParams, System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.ToObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, System.Object>(L, 4))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityGameFramework.Runtime.Entity arg2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, System.Object>(L, 5))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.CheckObject(L, 4, typeof(GameFramework.Sound.PlaySoundParams));
				UnityGameFramework.Runtime.Entity arg3 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes<UnityEngine.Vector3, System.Object>(L, 5))
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				GameFramework.Sound.PlaySoundParams arg2 = (GameFramework.Sound.PlaySoundParams)ToLua.CheckObject(L, 4, typeof(GameFramework.Sound.PlaySoundParams));
				UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				int o = obj.PlaySoundByByte(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Reached when the argument count or the types in the tested slots fit none of the
				// branches above.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.PlaySoundByByte");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StopSound(IntPtr L)
	{
		try
		{
			// Two values stop the sound with the given serial id using the one-argument overload;
			// three values add a float passed as the second argument.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				// The serial id arrives as a Lua number and is truncated to int before the lookup.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.StopSound(arg0);
				// The boolean returned by the C# StopSound is passed back to Lua unchanged.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.StopSound(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.StopSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StopAllLoadedSounds(IntPtr L)
	{
		try
		{
			// One value (self only) calls the parameterless overload; two values pass the extra
			// number on as a float.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				obj.StopAllLoadedSounds();
				// Returning 0 means the Lua call yields no values, matching the void C# method.
				return 0;
			}
			else if (count == 2)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.StopAllLoadedSounds(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.StopAllLoadedSounds");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StopAllLoadingSounds(IntPtr L)
	{
		try
		{
			// Only self is accepted; any extra argument makes CheckArgsCount raise an error.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			obj.StopAllLoadingSounds();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PauseSound(IntPtr L)
	{
		try
		{
			// PauseSound uses the same two-or-three-value pattern as StopSound but returns nothing
			// to Lua.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.PauseSound(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.PauseSound(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.PauseSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ResumeSound(IntPtr L)
	{
		try
		{
			// ResumeSound accepts a serial id and optionally a float, mirroring PauseSound.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.ResumeSound(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.ResumeSound(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.SoundComponent.ResumeSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSoundGroupMuteVolume(IntPtr L)
	{
		try
		{
			// Exactly four values are required: self, a group name, a boolean and a number.
			ToLua.CheckArgsCount(L, 4);
			UnityGameFramework.Runtime.SoundComponent obj = (UnityGameFramework.Runtime.SoundComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.SoundComponent));
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checkboolean reads the argument in slot 3 as a boolean.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetSoundGroupMuteVolume(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object so that Unity's overloaded == is used,
			// which compares destroyed objects as equal to null; a value that is not a
			// UnityEngine.Object makes the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SoundGroupCount(IntPtr L)
	{
		// obj is declared outside the try so the catch block can pass whatever was read, possibly
		// null, to toluaL_exception along with the nil-index message.
		object obj = null;

		try
		{
			// The property getter receives the indexed object in slot 1; if it is nil, the cast
			// below yields null and the property read throws, which the catch reports.
			obj = ToLua.ToObject(L, 1);
			// The count is read live from the component on every access, so Lua always sees the
			// current value rather than a cached one.
			int ret = ((UnityGameFramework.Runtime.SoundComponent)obj).SoundGroupCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SoundGroupCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_AudioMixer(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 held an object of another type, the cast throws and the catch reports the
			// error together with the object that was read.
			UnityEngine.Audio.AudioMixer ret = ((UnityGameFramework.Runtime.SoundComponent)obj).AudioMixer;
			// ToLua.Push wraps the AudioMixer so Lua receives it as a Unity object reference.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AudioMixer on a nil value");
		}
	}
}
