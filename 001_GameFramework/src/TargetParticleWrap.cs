/// <summary>
/// Exposes TargetParticle to Lua scripts. Register declares it as a Lua class that derives from
/// MonoBehaviour, then binds one method, equality, string conversion and four read-write properties
/// to the static callbacks below. Each callback takes the Lua state and reads its arguments from
/// stack slots, with slot 1 holding the object. It then reads or writes the C# member and returns
/// how many values it pushed. Exceptions are caught and handed to toluaL_exception, which turns
/// them into Lua errors.
/// </summary>
public class TargetParticleWrap {
	public static void Register(LuaInterface.LuaState L) {
		// The RegFunction and RegVar calls bind into the class opened here, so they must stay
		// between BeginClass and EndClass.
		L.BeginClass(typeof(TargetParticle), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("setTarget", new LuaInterface.LuaCSFunction(setTarget));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading p.delay in Lua runs get_delay and
		// assigning to it runs set_delay.
		L.RegVar("delay", new LuaInterface.LuaCSFunction(get_delay), new LuaInterface.LuaCSFunction(set_delay));
		L.RegVar("life", new LuaInterface.LuaCSFunction(get_life), new LuaInterface.LuaCSFunction(set_life));
		L.RegVar("speed", new LuaInterface.LuaCSFunction(get_speed), new LuaInterface.LuaCSFunction(set_speed));
		L.RegVar("target", new LuaInterface.LuaCSFunction(get_target), new LuaInterface.LuaCSFunction(set_target));
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback that native Lua code can invoke, which ahead-of-time compiled
	/// platforms require.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setTarget(System.IntPtr L) {
		try {
            // A colon call such as p:setTarget(v) supplies exactly two slots, the object and the
            // vector. CheckObject raises an error if slot 1 is not a TargetParticle.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			TargetParticle obj = (TargetParticle)LuaInterface.ToLua.CheckObject<TargetParticle>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.setTarget(arg0);
			// Returns zero because nothing was pushed onto the stack.
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Neither slot is type-checked, so any two Unity objects can be compared. Unity's ==
			// also treats a destroyed object as equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delay(System.IntPtr L) {
		// o is declared outside the try block so the catch can pass it on. When it is still null,
		// the error is reported with the nil-index message.
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// This is a plain cast, so a wrong type throws InvalidCastException, which the catch
			// handles.
			TargetParticle obj = (TargetParticle)o;
			float ret = obj.delay;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_life(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			float ret = obj.life;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index life on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			float ret = obj.speed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_target(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			// Vector3 is a struct, so ret is a copy, and changing the pushed value does not alter
			// obj.target.
			UnityEngine.Vector3 ret = obj.target;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_delay(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The cast to float
			// narrows the double, so 0.1 is stored as roughly 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delay = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_life(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.life = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index life on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_speed(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_target(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			TargetParticle obj = (TargetParticle)o;
			// A Lua Vector3 in slot 2 is converted here and stored by value.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.target = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}
}
