/*
 * Exposes UnityGameFramework.Runtime.EntityComponent to Lua scripts through tolua. Register builds
 * a Lua class for the component and maps each Lua-visible name to one static callback here. Most
 * callbacks read the component from stack slot 1 and their arguments from the slots after it, call
 * the matching C# member, push any result, and return how many values they pushed. Members with
 * several C# overloads pick one by the stack size and the Lua types from slot 2 onward, trying
 * their branches in order and raising a Lua error if none fits. Every callback catches C#
 * exceptions and reports them as Lua errors.
 */
using LuaInterface;
using System;

/// <summary>
/// Holds only static members. Nothing is shared between calls: each callback works only on the Lua
/// state it is given.
/// </summary>
public class UnityGameFramework_Runtime_EntityComponentWrap
{
	/// <summary>
	/// Must run while the Lua state is being set up, before any script uses the component. Every
	/// RegFunction and RegVar call has to sit between BeginClass and EndClass, because they all add
	/// to the class that is currently open.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing GameFrameworkComponent as the base type lets Lua look up members that are not
		// registered here through the base class's binding.
		L.BeginClass(typeof(UnityGameFramework.Runtime.EntityComponent), typeof(UnityGameFramework.Runtime.GameFrameworkComponent));
		// Each Lua name is bound to the callback of the same C# name. A Lua call such as
		// component:HasEntityGroup("Enemy") arrives with the component in slot 1 and "Enemy" in
		// slot 2.
		L.RegFunction("HasEntityGroup", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.HasEntityGroup));
		L.RegFunction("GetEntityGroup", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetEntityGroup));
		L.RegFunction("GetAllEntityGroups", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetAllEntityGroups));
		L.RegFunction("AddEntityGroup", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.AddEntityGroup));
		L.RegFunction("HasEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.HasEntity));
		L.RegFunction("GetEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetEntity));
		L.RegFunction("GetEntities", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetEntities));
		L.RegFunction("GetAllLoadedEntities", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetAllLoadedEntities));
		L.RegFunction("GetAllLoadingEntityIds", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetAllLoadingEntityIds));
		L.RegFunction("IsLoadingEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.IsLoadingEntity));
		L.RegFunction("IsValidEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.IsValidEntity));
		// The names from here on are overloaded in C#. Each of them maps to one callback that
		// dispatches on what the stack holds.
		L.RegFunction("ShowEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.ShowEntity));
		L.RegFunction("HideEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.HideEntity));
		L.RegFunction("HideAllLoadedEntities", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.HideAllLoadedEntities));
		L.RegFunction("HideAllLoadingEntities", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.HideAllLoadingEntities));
		L.RegFunction("GetParentEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetParentEntity));
		L.RegFunction("GetChildEntities", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.GetChildEntities));
		L.RegFunction("AttachEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.AttachEntity));
		L.RegFunction("DetachEntity", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.DetachEntity));
		L.RegFunction("DetachChildEntities", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.DetachChildEntities));
		L.RegFunction("SetInstanceLocked", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.SetInstanceLocked));
		L.RegFunction("SetInstancePriority", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.SetInstancePriority));
		// Binds the Lua equality metamethod to op_Equality. Comparing two wrapped components with
		// == in Lua therefore uses Unity's object comparison instead of plain userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.op_Equality));
		// The string conversion is the shared tolua helper, not a member of this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The null setter makes both count properties read-only from Lua. Assigning to them from a
		// script raises an error instead of changing the component.
		L.RegVar("EntityCount", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.get_EntityCount), null);
		L.RegVar("EntityGroupCount", new LuaCSFunction(UnityGameFramework_Runtime_EntityComponentWrap.get_EntityGroupCount), null);
		// Closes the class. Any registration made after this line would not belong to
		// EntityComponent.
		L.EndClass();
	}

	/// <summary>
	/// Native Lua code calls these callbacks. The attribute lets ahead-of-time builds such as
	/// IL2CPP produce a native-callable entry point for each one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasEntityGroup(IntPtr L)
	{
		int result;
		try
		{
			// Slot 1 holds the component and slot 2 the group name. Any other count raises a Lua
			// error, which the catch below handles.
			ToLua.CheckArgsCount(L, 2);
			// Raises an error if slot 1 is not an EntityComponent. A plain dot call such as
			// component.HasEntityGroup("x"), made without the colon, leaves slot 1 as the string
			// and fails here.
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			string entityGroupName = ToLua.CheckString(L, 2);
			bool obj = entityComponent.HasEntityGroup(entityGroupName);
			// The C# bool becomes a Lua boolean. The return of 1 tells Lua that one result is on
			// the stack.
			LuaDLL.lua_pushboolean(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error so it does not cross the native call
			// boundary. The value returned here is what Lua receives in place of a result count.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEntityGroup(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			string entityGroupName = ToLua.CheckString(L, 2);
			// The result is typed as the group interface, so PushObject wraps it using whatever
			// type the returned object actually has.
			GameFramework.Entity.IEntityGroup entityGroup = entityComponent.GetEntityGroup(entityGroupName);
			ToLua.PushObject(L, entityGroup);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllEntityGroups(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			// Only slot 1 is read, so no arguments beyond the component are allowed.
			GameFramework.Entity.IEntityGroup[] allEntityGroups = entityComponent.GetAllEntityGroups();
			// The whole array goes back as a single Lua value, not as one value per group.
			ToLua.Push(L, allEntityGroups);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEntityGroup(IntPtr L)
	{
		int result;
		try
		{
			// Six slots in a fixed order: component, group name, auto-release interval, capacity,
			// expire time and priority.
			ToLua.CheckArgsCount(L, 6);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			string entityGroupName = ToLua.CheckString(L, 2);
			// Lua numbers are doubles. The two float values are narrowed, and the two int values
			// below are truncated toward zero.
			float instanceAutoReleaseInterval = (float)LuaDLL.luaL_checknumber(L, 3);
			// For example, a capacity of 16.9 becomes 16, and a priority of -2.5 becomes -2.
			int instanceCapacity = (int)LuaDLL.luaL_checknumber(L, 4);
			float instanceExpireTime = (float)LuaDLL.luaL_checknumber(L, 5);
			int instancePriority = (int)LuaDLL.luaL_checknumber(L, 6);
			// The boolean result of AddEntityGroup is passed back to Lua unchanged, so scripts can
			// check whether the group was added.
			bool obj = entityComponent.AddEntityGroup(entityGroupName, instanceAutoReleaseInterval, instanceCapacity, instanceExpireTime, instancePriority);
			LuaDLL.lua_pushboolean(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasEntity(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of values on the stack, which here includes the
			// component. HasEntity(7) called with a colon therefore gives a count of 2.
			int count = LuaDLL.lua_gettop(L);
			// The number check runs before the string check, so a Lua number selects the id
			// overload. Only a value that fails the number check can reach the asset-name branch.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				// lua_tonumber is enough here because CheckTypes has already confirmed the type in
				// slot 2. The value is then truncated to int, so 7.0 becomes id 7.
				int entityId = (int)LuaDLL.lua_tonumber(L, 2);
				bool obj = entityComponent.HasEntity(entityId);
				LuaDLL.lua_pushboolean(L, obj);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				// ToString does not check the type itself; the CheckTypes call above has already
				// done that.
				string entityAssetName = ToLua.ToString(L, 2);
				bool obj2 = entityComponent2.HasEntity(entityAssetName);
				LuaDLL.lua_pushboolean(L, obj2);
				result = 1;
			}
			else
			{
				// Reached when there is a wrong count or a slot 2 type that neither overload
				// takes, such as a table. The method name in the message tells the script which
				// call failed.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.HasEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEntity(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Same dispatch as HasEntity: slot 2 as a number asks for an entity by id, and slot 2
			// as a string asks for one by asset name.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int entityId = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity entity = entityComponent.GetEntity(entityId);
				// PushSealed wraps the entity under the Entity type itself, without looking up a
				// more derived runtime type.
				ToLua.PushSealed(L, entity);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				string entityAssetName = ToLua.ToString(L, 2);
				UnityGameFramework.Runtime.Entity entity2 = entityComponent2.GetEntity(entityAssetName);
				ToLua.PushSealed(L, entity2);
				result = 1;
			}
			else
			{
				// No single-argument GetEntity overload takes any type other than a number or a
				// string, so every other input ends here.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.GetEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEntities(IntPtr L)
	{
		int result;
		try
		{
			// GetEntities has only the asset-name form, so this callback uses a fixed count check
			// and does not dispatch on type.
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			// CheckString raises a Lua error if slot 2 is not a string.
			string entityAssetName = ToLua.CheckString(L, 2);
			// The matches come back as one Entity array and are pushed as a single Lua value.
			UnityGameFramework.Runtime.Entity[] entities = entityComponent.GetEntities(entityAssetName);
			ToLua.Push(L, entities);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllLoadedEntities(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the component. Extra arguments from Lua are an error, not something
			// silently ignored.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			UnityGameFramework.Runtime.Entity[] allLoadedEntities = entityComponent.GetAllLoadedEntities();
			ToLua.Push(L, allLoadedEntities);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllLoadingEntityIds(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			// Returns ids rather than Entity objects. The ids are pushed as one int array.
			int[] allLoadingEntityIds = entityComponent.GetAllLoadingEntityIds();
			ToLua.Push(L, allLoadingEntityIds);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsLoadingEntity(IntPtr L)
	{
		int result;
		try
		{
			// Unlike the overloaded callbacks, this one checks the count up front, because
			// IsLoadingEntity has one form only.
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			// luaL_checknumber raises a Lua error for a value in slot 2 that is not a number.
			// Fractional ids are then truncated, so 12.6 is checked as 12.
			int entityId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool obj = entityComponent.IsLoadingEntity(entityId);
			LuaDLL.lua_pushboolean(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsValidEntity(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			// Slot 2 must hold an Entity object, because this check has no id form.
			UnityGameFramework.Runtime.Entity entity = (UnityGameFramework.Runtime.Entity)ToLua.CheckObject(L, 2, typeof(UnityGameFramework.Runtime.Entity));
			bool obj = entityComponent.IsValidEntity(entity);
			LuaDLL.lua_pushboolean(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowEntity(IntPtr L)
	{
		int result;
		try
		{
			// The two ShowEntity forms differ only in length, so the count alone picks the branch
			// and the argument checks inside each branch enforce the types.
			int count = LuaDLL.lua_gettop(L);
			if (count == 5)
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int entityId = (int)LuaDLL.luaL_checknumber(L, 2);
				// Slot 3 must be a System.Type, passed from Lua as a type object and not as a name
				// string.
				Type entityLogicType = ToLua.CheckMonoType(L, 3);
				string entityAssetName = ToLua.CheckString(L, 4);
				string entityGroupName = ToLua.CheckString(L, 5);
				entityComponent.ShowEntity(entityId, entityLogicType, entityAssetName, entityGroupName);
				// ShowEntity returns nothing, so no value is pushed and the result count is 0.
				result = 0;
			}
			else if (count == 6)
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int entityId2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Type entityLogicType2 = ToLua.CheckMonoType(L, 3);
				string entityAssetName2 = ToLua.CheckString(L, 4);
				string entityGroupName2 = ToLua.CheckString(L, 5);
				// ToVarObject converts whatever Lua value is in slot 6 into a C# object. Any Lua
				// value is accepted here as the user data.
				object userData = ToLua.ToVarObject(L, 6);
				entityComponent2.ShowEntity(entityId2, entityLogicType2, entityAssetName2, entityGroupName2, userData);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.ShowEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideEntity(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Four forms: an id or an Entity, each with or without user data. The id test runs
			// before the Entity test for the two-value calls.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int entityId = (int)LuaDLL.lua_tonumber(L, 2);
				entityComponent.HideEntity(entityId);
				result = 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity entity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				entityComponent2.HideEntity(entity);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent3 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int entityId2 = (int)LuaDLL.lua_tonumber(L, 2);
				object userData = ToLua.ToVarObject(L, 3);
				entityComponent3.HideEntity(entityId2, userData);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent4 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity entity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				object userData2 = ToLua.ToVarObject(L, 3);
				entityComponent4.HideEntity(entity2, userData2);
				result = 0;
			}
			else
			{
				// Reached for a wrong count, or when slot 2 is neither a number nor an Entity.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.HideEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideAllLoadedEntities(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Dispatch is by count alone. One value means no user data, and two values pass slot 2
			// through as user data of any Lua type.
			if (count == 1)
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				entityComponent.HideAllLoadedEntities();
				result = 0;
			}
			else if (count == 2)
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				// Even nil in slot 2 counts as an argument here, so HideAllLoadedEntities(nil)
				// runs the user-data overload with a null value.
				object userData = ToLua.ToVarObject(L, 2);
				entityComponent2.HideAllLoadedEntities(userData);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.HideAllLoadedEntities");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideAllLoadingEntities(IntPtr L)
	{
		int result;
		try
		{
			// HideAllLoadingEntities has no user-data form, so it takes exactly the component.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			entityComponent.HideAllLoadingEntities();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetParentEntity(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The child can be given by id or as an Entity. Either branch pushes the parent
			// through PushSealed as an Entity.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity = entityComponent.GetParentEntity(childEntityId);
				ToLua.PushSealed(L, parentEntity);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity2 = entityComponent2.GetParentEntity(childEntity);
				ToLua.PushSealed(L, parentEntity2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.GetParentEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildEntities(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Mirrors GetParentEntity, but it returns the children as one Entity array instead of
			// a single entity.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int parentEntityId = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity[] childEntities = entityComponent.GetChildEntities(parentEntityId);
				ToLua.Push(L, childEntities);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity parentEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity[] childEntities2 = entityComponent2.GetChildEntities(parentEntity);
				ToLua.Push(L, childEntities2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.GetChildEntities");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AttachEntity(IntPtr L)
	{
		int result;
		try
		{
			// Covers twenty-four forms. Slots 2 and 3 are the child and the parent, each either an
			// id or an Entity. Three-value calls stop there. Four-value calls add a transform path
			// string, a Transform or user data. Five-value calls add a path or a Transform
			// followed by user data.
			int count = LuaDLL.lua_gettop(L);
			// Within each count, branches run in order and the first match wins. For example,
			// AttachEntity(5, 9) with a colon has a count of 3, and both slots are numbers, so
			// this id-and-id branch runs.
			if (count == 3 && TypeChecker.CheckTypes<int, int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId = (int)LuaDLL.lua_tonumber(L, 2);
				int parentEntityId = (int)LuaDLL.lua_tonumber(L, 3);
				entityComponent.AttachEntity(childEntityId, parentEntityId);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int, UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId2 = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				entityComponent2.AttachEntity(childEntityId2, parentEntity);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent3 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				int parentEntityId2 = (int)LuaDLL.lua_tonumber(L, 3);
				entityComponent3.AttachEntity(childEntity, parentEntityId2);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent4 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				entityComponent4.AttachEntity(childEntity2, parentEntity2);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, int, string>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent5 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId3 = (int)LuaDLL.lua_tonumber(L, 2);
				int parentEntityId3 = (int)LuaDLL.lua_tonumber(L, 3);
				// For example, AttachEntity(5, 9, "Body/Hand") with a colon has a count of 4, with
				// numbers in slots 2 and 3 and a string in slot 4, so it reaches this branch and
				// passes "Body/Hand" as the transform path.
				string parentTransformPath = ToLua.ToString(L, 4);
				entityComponent5.AttachEntity(childEntityId3, parentEntityId3, parentTransformPath);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, int, UnityEngine.Transform>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent6 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId4 = (int)LuaDLL.lua_tonumber(L, 2);
				int parentEntityId4 = (int)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Transform parentTransform = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				entityComponent6.AttachEntity(childEntityId4, parentEntityId4, parentTransform);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, int, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent7 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId5 = (int)LuaDLL.lua_tonumber(L, 2);
				int parentEntityId5 = (int)LuaDLL.lua_tonumber(L, 3);
				object userData = ToLua.ToVarObject(L, 4);
				entityComponent7.AttachEntity(childEntityId5, parentEntityId5, userData);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, UnityGameFramework.Runtime.Entity, string>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent8 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId6 = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				string parentTransformPath2 = ToLua.ToString(L, 4);
				entityComponent8.AttachEntity(childEntityId6, parentEntity, parentTransformPath2);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, UnityGameFramework.Runtime.Entity, UnityEngine.Transform>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent9 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId7 = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				UnityEngine.Transform parentTransform2 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				entityComponent9.AttachEntity(childEntityId7, parentEntity2, parentTransform2);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, UnityGameFramework.Runtime.Entity, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent10 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId8 = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity3 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				object userData2 = ToLua.ToVarObject(L, 4);
				entityComponent10.AttachEntity(childEntityId8, parentEntity3, userData2);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, int, string>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent11 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				int parentEntityId6 = (int)LuaDLL.lua_tonumber(L, 3);
				string parentTransformPath3 = ToLua.ToString(L, 4);
				entityComponent11.AttachEntity(childEntity, parentEntityId6, parentTransformPath3);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, int, UnityEngine.Transform>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent12 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				int parentEntityId7 = (int)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Transform parentTransform3 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				entityComponent12.AttachEntity(childEntity2, parentEntityId7, parentTransform3);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, int, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent13 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity3 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				int parentEntityId8 = (int)LuaDLL.lua_tonumber(L, 3);
				object userData3 = ToLua.ToVarObject(L, 4);
				entityComponent13.AttachEntity(childEntity3, parentEntityId8, userData3);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, UnityGameFramework.Runtime.Entity, UnityEngine.Transform>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent15 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity5 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity5 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				UnityEngine.Transform parentTransform4 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				entityComponent15.AttachEntity(childEntity5, parentEntity5, parentTransform4);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, UnityGameFramework.Runtime.Entity, string>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent14 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity4 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity4 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				string parentTransformPath4 = ToLua.ToString(L, 4);
				entityComponent14.AttachEntity(childEntity4, parentEntity4, parentTransformPath4);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, UnityGameFramework.Runtime.Entity, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent16 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity6 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity6 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				object userData4 = ToLua.ToVarObject(L, 4);
				entityComponent16.AttachEntity(childEntity6, parentEntity6, userData4);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int, int, string, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent17 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId9 = (int)LuaDLL.lua_tonumber(L, 2);
				int parentEntityId9 = (int)LuaDLL.lua_tonumber(L, 3);
				string parentTransformPath5 = ToLua.ToString(L, 4);
				// ToVarObject converts whatever Lua value is in slot 5, so any Lua value there is
				// accepted as the user data.
				object userData5 = ToLua.ToVarObject(L, 5);
				entityComponent17.AttachEntity(childEntityId9, parentEntityId9, parentTransformPath5, userData5);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int, int, UnityEngine.Transform, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent18 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId10 = (int)LuaDLL.lua_tonumber(L, 2);
				int parentEntityId10 = (int)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Transform parentTransform5 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				object userData6 = ToLua.ToVarObject(L, 5);
				entityComponent18.AttachEntity(childEntityId10, parentEntityId10, parentTransform5, userData6);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int, UnityGameFramework.Runtime.Entity, string, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent19 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId11 = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity7 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				string parentTransformPath6 = ToLua.ToString(L, 4);
				object userData7 = ToLua.ToVarObject(L, 5);
				entityComponent19.AttachEntity(childEntityId11, parentEntity7, parentTransformPath6, userData7);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int, UnityGameFramework.Runtime.Entity, UnityEngine.Transform, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent20 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId12 = (int)LuaDLL.lua_tonumber(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity8 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				UnityEngine.Transform parentTransform6 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				object userData8 = ToLua.ToVarObject(L, 5);
				entityComponent20.AttachEntity(childEntityId12, parentEntity8, parentTransform6, userData8);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, int, string, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent21 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity7 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				int parentEntityId11 = (int)LuaDLL.lua_tonumber(L, 3);
				string parentTransformPath7 = ToLua.ToString(L, 4);
				object userData9 = ToLua.ToVarObject(L, 5);
				entityComponent21.AttachEntity(childEntity7, parentEntityId11, parentTransformPath7, userData9);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, int, UnityEngine.Transform, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent22 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity8 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				int parentEntityId12 = (int)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Transform parentTransform7 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				object userData10 = ToLua.ToVarObject(L, 5);
				entityComponent22.AttachEntity(childEntity8, parentEntityId12, parentTransform7, userData10);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, UnityGameFramework.Runtime.Entity, string, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent23 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity9 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity9 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				string parentTransformPath8 = ToLua.ToString(L, 4);
				object userData11 = ToLua.ToVarObject(L, 5);
				entityComponent23.AttachEntity(childEntity9, parentEntity9, parentTransformPath8, userData11);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, UnityGameFramework.Runtime.Entity, UnityEngine.Transform, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent24 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity10 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				UnityGameFramework.Runtime.Entity parentEntity10 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 3);
				UnityEngine.Transform parentTransform8 = (UnityEngine.Transform)ToLua.ToObject(L, 4);
				object userData12 = ToLua.ToVarObject(L, 5);
				entityComponent24.AttachEntity(childEntity10, parentEntity10, parentTransform8, userData12);
				result = 0;
			}
			else
			{
				// Reached for a count other than 3, 4 or 5, or when a child or parent slot is
				// neither a number nor an Entity.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.AttachEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DetachEntity(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Same four-way dispatch as HideEntity: the child is given by id or as an Entity, with
			// optional user data of any type in slot 3.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId = (int)LuaDLL.lua_tonumber(L, 2);
				entityComponent.DetachEntity(childEntityId);
				result = 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				entityComponent2.DetachEntity(childEntity);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent3 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int childEntityId2 = (int)LuaDLL.lua_tonumber(L, 2);
				object userData = ToLua.ToVarObject(L, 3);
				entityComponent3.DetachEntity(childEntityId2, userData);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent4 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity childEntity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				object userData2 = ToLua.ToVarObject(L, 3);
				entityComponent4.DetachEntity(childEntity2, userData2);
				result = 0;
			}
			else
			{
				// Reached for a wrong count, or when slot 2 is neither a number nor an Entity.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.DetachEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DetachChildEntities(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Detaches the children of the given parent. The parent can be an id or an Entity, and
			// the optional slot 3 value is user data.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int parentEntityId = (int)LuaDLL.lua_tonumber(L, 2);
				entityComponent.DetachChildEntities(parentEntityId);
				result = 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent2 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity parentEntity = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				entityComponent2.DetachChildEntities(parentEntity);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent3 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				int parentEntityId2 = (int)LuaDLL.lua_tonumber(L, 2);
				object userData = ToLua.ToVarObject(L, 3);
				entityComponent3.DetachChildEntities(parentEntityId2, userData);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityGameFramework.Runtime.Entity, object>(L, 2))
			{
				UnityGameFramework.Runtime.EntityComponent entityComponent4 = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
				UnityGameFramework.Runtime.Entity parentEntity2 = (UnityGameFramework.Runtime.Entity)ToLua.ToObject(L, 2);
				object userData2 = ToLua.ToVarObject(L, 3);
				entityComponent4.DetachChildEntities(parentEntity2, userData2);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.EntityComponent.DetachChildEntities");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetInstanceLocked(IntPtr L)
	{
		int result;
		try
		{
			// Needs the component, an Entity and a boolean. Entity ids are not accepted here.
			ToLua.CheckArgsCount(L, 3);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			UnityGameFramework.Runtime.Entity entity = (UnityGameFramework.Runtime.Entity)ToLua.CheckObject(L, 2, typeof(UnityGameFramework.Runtime.Entity));
			// luaL_checkboolean raises a Lua error unless slot 3 holds a boolean.
			bool locked = LuaDLL.luaL_checkboolean(L, 3);
			entityComponent.SetInstanceLocked(entity, locked);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetInstancePriority(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityGameFramework.Runtime.EntityComponent entityComponent = (UnityGameFramework.Runtime.EntityComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.EntityComponent));
			UnityGameFramework.Runtime.Entity entity = (UnityGameFramework.Runtime.Entity)ToLua.CheckObject(L, 2, typeof(UnityGameFramework.Runtime.Entity));
			// The priority number is truncated toward zero, so 3.9 becomes 3.
			int priority = (int)LuaDLL.luaL_checknumber(L, 3);
			entityComponent.SetInstancePriority(entity, priority);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua passes the two operands of == in slots 1 and 2. Neither slot is checked as an
			// EntityComponent.
			ToLua.CheckArgsCount(L, 2);
			// The operands are cast to UnityEngine.Object, so a wrapped value that is not a Unity
			// object fails the cast. The catch below turns that into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so an operand that Unity treats as destroyed compares
			// equal to a null reference, not just by identity.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EntityCount(IntPtr L)
	{
		// Declared outside the try block so the catch can pass along whatever was read from slot
		// 1, including null when slot 1 held nil.
		object obj = null;
		int result;
		try
		{
			// Reads slot 1 without a type check. The cast on the next line throws for a value that
			// is not an EntityComponent, and the property access throws when the value is null.
			obj = ToLua.ToObject(L, 1);
			int entityCount = ((UnityGameFramework.Runtime.EntityComponent)obj).EntityCount;
			// The count is pushed as a Lua integer. One result is returned.
			LuaDLL.lua_pushinteger(L, entityCount);
			result = 1;
		}
		catch (Exception e)
		{
			// Passes the receiver and a nil-index message along with the exception, so the error
			// report can describe a property read on nil.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EntityCount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EntityGroupCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Works like get_EntityCount, but reads the number of entity groups instead of
			// entities.
			obj = ToLua.ToObject(L, 1);
			int entityGroupCount = ((UnityGameFramework.Runtime.EntityComponent)obj).EntityGroupCount;
			LuaDLL.lua_pushinteger(L, entityGroupCount);
			result = 1;
		}
		catch (Exception e)
		{
			// The message names EntityGroupCount, so a failed read on nil points at this property
			// and not the entity count.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EntityGroupCount on a nil value");
		}
		return result;
	}
}
