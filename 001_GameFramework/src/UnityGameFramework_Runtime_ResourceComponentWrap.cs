/*
 * Exposes one UnityGameFramework ResourceComponent to Lua scripts through the tolua runtime.
 * Register declares the Lua-side class and binds each method name and property name to one of the
 * static callbacks below. Lua then calls those callbacks with a raw state pointer. Each callback
 * reads its receiver from stack slot 1 and its arguments from the slots after it, forwards the
 * call to the component, pushes any result onto the Lua stack and returns how many values it
 * pushed. A .NET exception thrown inside a callback is caught and handed to tolua as a Lua error.
 * Register has to run on the LuaState before any script uses these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members, so it keeps no state of its own; all state lives in the wrapped
/// component and in the Lua state.
/// </summary>
public class UnityGameFramework_Runtime_ResourceComponentWrap
{
	/// <summary>
	/// Builds the Lua binding for the component. The RegFunction and RegVar calls attach to the
	/// class opened by BeginClass, so they must stay between BeginClass and EndClass.
	/// GameFrameworkComponent is passed as the base type, which ties this binding to the base
	/// class's binding. Each RegVar pairs a getter with a setter, and a null setter leaves that
	/// name with no assignment callback. Only UnloadUnusedAssetsInterval, UpdatePrefixUri,
	/// UpdateRetryCount and the eight asset and resource pool settings get a setter here.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityGameFramework.Runtime.ResourceComponent), typeof(UnityGameFramework.Runtime.GameFrameworkComponent));
		L.RegFunction("SetResourceMode", SetResourceMode);
		L.RegFunction("SetCurrentVariant", SetCurrentVariant);
		L.RegFunction("SetDecryptResourceCallback", SetDecryptResourceCallback);
		L.RegFunction("UnloadUnusedAssets", UnloadUnusedAssets);
		L.RegFunction("ForceUnloadUnusedAssets", ForceUnloadUnusedAssets);
		L.RegFunction("InitResources", InitResources);
		L.RegFunction("CheckVersionList", CheckVersionList);
		L.RegFunction("UpdateVersionList", UpdateVersionList);
		L.RegFunction("CheckResources", CheckResources);
		L.RegFunction("CheckReadOnlyResources", CheckReadOnlyResources);
		L.RegFunction("UpdateResources", UpdateResources);
		L.RegFunction("LoadAsset", LoadAsset);
		L.RegFunction("UnloadAsset", UnloadAsset);
		L.RegFunction("GetResourceGroupReady", GetResourceGroupReady);
		L.RegFunction("GetResourceGroupResourceCount", GetResourceGroupResourceCount);
		L.RegFunction("GetResourceGroupReadyResourceCount", GetResourceGroupReadyResourceCount);
		L.RegFunction("GetResourceGroupTotalLength", GetResourceGroupTotalLength);
		L.RegFunction("GetResourceGroupTotalReadyLength", GetResourceGroupTotalReadyLength);
		L.RegFunction("GetResourceGroupProgress", GetResourceGroupProgress);
		L.RegFunction("ResourceExist", ResourceExist);
		L.RegFunction("AddResourceDownload", AddResourceDownload);
		L.RegFunction("GetResourceZipLength", GetResourceZipLength);
		// These two entries map Lua metamethods rather than component methods. __eq backs Lua's ==
		// through op_Equality below, and __tostring backs tostring() through the shared
		// ToLua.op_ToString helper.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("ReadOnlyPath", get_ReadOnlyPath, null);
		L.RegVar("ReadWritePath", get_ReadWritePath, null);
		L.RegVar("ResourceMode", get_ResourceMode, null);
		L.RegVar("ReadWritePathType", get_ReadWritePathType, null);
		L.RegVar("CurrentVariant", get_CurrentVariant, null);
		L.RegVar("UnloadUnusedAssetsInterval", get_UnloadUnusedAssetsInterval, set_UnloadUnusedAssetsInterval);
		L.RegVar("ApplicableGameVersion", get_ApplicableGameVersion, null);
		L.RegVar("InternalResourceVersion", get_InternalResourceVersion, null);
		L.RegVar("AssetCount", get_AssetCount, null);
		L.RegVar("ResourceCount", get_ResourceCount, null);
		L.RegVar("ResourceGroupCount", get_ResourceGroupCount, null);
		L.RegVar("UpdatePrefixUri", get_UpdatePrefixUri, set_UpdatePrefixUri);
		L.RegVar("UpdateRetryCount", get_UpdateRetryCount, set_UpdateRetryCount);
		L.RegVar("UpdateWaitingCount", get_UpdateWaitingCount, null);
		L.RegVar("UpdatingCount", get_UpdatingCount, null);
		L.RegVar("LoadTotalAgentCount", get_LoadTotalAgentCount, null);
		L.RegVar("LoadFreeAgentCount", get_LoadFreeAgentCount, null);
		L.RegVar("LoadWorkingAgentCount", get_LoadWorkingAgentCount, null);
		L.RegVar("LoadWaitingTaskCount", get_LoadWaitingTaskCount, null);
		L.RegVar("AssetAutoReleaseInterval", get_AssetAutoReleaseInterval, set_AssetAutoReleaseInterval);
		L.RegVar("AssetCapacity", get_AssetCapacity, set_AssetCapacity);
		L.RegVar("AssetExpireTime", get_AssetExpireTime, set_AssetExpireTime);
		L.RegVar("AssetPriority", get_AssetPriority, set_AssetPriority);
		L.RegVar("ResourceAutoReleaseInterval", get_ResourceAutoReleaseInterval, set_ResourceAutoReleaseInterval);
		L.RegVar("ResourceCapacity", get_ResourceCapacity, set_ResourceCapacity);
		L.RegVar("ResourceExpireTime", get_ResourceExpireTime, set_ResourceExpireTime);
		L.RegVar("ResourcePriority", get_ResourcePriority, set_ResourcePriority);
		L.EndClass();
	}

	/// <summary>
	/// Lua calls this as component:SetResourceMode(mode). The colon syntax passes the component
	/// itself as argument 1, so one visible argument means a count of 2. MonoPInvokeCallback marks
	/// the method so native Lua code can call it on ahead-of-time platforms such as IL2CPP.
	/// Returning 0 tells Lua that no results were pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetResourceMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			GameFramework.Resource.ResourceMode resourceMode;
			// CheckObject checks the value in slot 2 against the ResourceMode type before the
			// unboxing cast runs.
			resourceMode = (GameFramework.Resource.ResourceMode)ToLua.CheckObject(L, 2, typeof(GameFramework.Resource.ResourceMode));
			obj.SetResourceMode(resourceMode);
			return 0;
		}
		catch (Exception e)
		{
			// Hands the exception to tolua so that it is raised as a Lua error in the calling
			// script. Every method callback in this class ends with this same catch.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurrentVariant(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string currentVariant;
			// The variant name is read from slot 2 and passed straight to the component.
			currentVariant = ToLua.CheckString(L, 2);
			obj.SetCurrentVariant(currentVariant);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDecryptResourceCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			GameFramework.Resource.DecryptResourceCallback decryptResourceCallback;
			// CheckDelegate turns the Lua value in slot 2 into a DecryptResourceCallback delegate,
			// so a Lua function can act as the decryption callback the component stores.
			decryptResourceCallback = (GameFramework.Resource.DecryptResourceCallback)ToLua.CheckDelegate<GameFramework.Resource.DecryptResourceCallback>(L, 2);
			obj.SetDecryptResourceCallback(decryptResourceCallback);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedAssets(IntPtr L)
	{
		try
		{
			// Expects two values: the receiver and a boolean flag.
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			// The flag from slot 2 is forwarded as performGCCollect. This callback and
			// ForceUnloadUnusedAssets differ only in which component method they call.
			bool performGCCollect = LuaDLL.luaL_checkboolean(L, 2);
			obj.UnloadUnusedAssets(performGCCollect);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceUnloadUnusedAssets(IntPtr L)
	{
		try
		{
			// Same argument shape as UnloadUnusedAssets, but it forwards to
			// ForceUnloadUnusedAssets.
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			bool performGCCollect = LuaDLL.luaL_checkboolean(L, 2);
			obj.ForceUnloadUnusedAssets(performGCCollect);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitResources(IntPtr L)
	{
		try
		{
			// Takes only the receiver. InitResources, CheckResources, CheckReadOnlyResources and
			// UpdateResources all use this one-argument shape and push nothing back to Lua.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			obj.InitResources();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckVersionList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			// Lua numbers arrive as double, and the (int) cast truncates toward zero, so a script
			// passing 12.7 checks against version 12. Under C#'s default unchecked conversion, a
			// value outside the int range gives an unspecified result.
			int latestInternalResourceVersion = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.Resource.CheckVersionListResult o = obj.CheckVersionList(latestInternalResourceVersion);
			// The CheckVersionListResult enum value is pushed as a boxed object. The returned 1
			// tells Lua that one result is on the stack.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateVersionList(IntPtr L)
	{
		try
		{
			// Needs five slots: the receiver, then two lengths and two hash codes in the order the
			// component method takes them. All four are plain numbers, so Lua cannot detect
			// arguments passed in the wrong order.
			ToLua.CheckArgsCount(L, 5);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			// Each of the four values is truncated to int the same way as in CheckVersionList, so
			// 1024.9 becomes 1024.
			int versionListLength = (int)LuaDLL.luaL_checknumber(L, 2);
			int versionListHashCode = (int)LuaDLL.luaL_checknumber(L, 3);
			int compressedVersionListLength = (int)LuaDLL.luaL_checknumber(L, 4);
			int compressedVersionListHashCode = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.UpdateVersionList(versionListLength, versionListHashCode, compressedVersionListLength, compressedVersionListHashCode);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckResources(IntPtr L)
	{
		try
		{
			// Receiver-only call. It forwards to CheckResources and pushes nothing.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			obj.CheckResources();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckReadOnlyResources(IntPtr L)
	{
		try
		{
			// Receiver-only call. It forwards to CheckReadOnlyResources.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			obj.CheckReadOnlyResources();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateResources(IntPtr L)
	{
		try
		{
			// Receiver-only call. It forwards to UpdateResources.
			ToLua.CheckArgsCount(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			obj.UpdateResources();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsset(IntPtr L)
	{
		try
		{
			// The component has two LoadAsset overloads, so the stack size picks one instead of a
			// fixed count check. rc:LoadAsset(name, callbacks) puts 3 values on the stack and
			// takes the first branch. Adding a userData value makes it 4 and takes the second.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
				string assetName = ToLua.CheckString(L, 2);
				// CheckObject raises a Lua error if slot 3 does not hold a LoadAssetCallbacks
				// object.
				GameFramework.Resource.LoadAssetCallbacks loadAssetCallbacks = (GameFramework.Resource.LoadAssetCallbacks)ToLua.CheckObject(L, 3, typeof(GameFramework.Resource.LoadAssetCallbacks));
				obj.LoadAsset(assetName, loadAssetCallbacks);
				return 0;
			}
			else if (count == 4)
			{
				UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
				string assetName = ToLua.CheckString(L, 2);
				GameFramework.Resource.LoadAssetCallbacks loadAssetCallbacks = (GameFramework.Resource.LoadAssetCallbacks)ToLua.CheckObject(L, 3, typeof(GameFramework.Resource.LoadAssetCallbacks));
				// ToVarObject converts whatever Lua value sits in slot 4 into a .NET object, so
				// the user data need not be a typed C# object. It is passed on as the userData
				// argument.
				object userData = ToLua.ToVarObject(L, 4);
				obj.LoadAsset(assetName, loadAssetCallbacks, userData);
				return 0;
			}
			else
			{
				// Any other count, whether too few or too many arguments, ends here with a Lua
				// error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.ResourceComponent.LoadAsset");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			// The asset is read with ToVarObject rather than a typed check, so any Lua value
			// reaches UnloadAsset. Checking it is left to the component.
			object asset = ToLua.ToVarObject(L, 2);
			obj.UnloadAsset(asset);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceGroupReady(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			// The group name string identifies which resource group to query.
			string groupName = ToLua.CheckString(L, 2);
			bool o = obj.GetResourceGroupReady(groupName);
			// The C# bool becomes a Lua boolean, and one value is returned.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceGroupResourceCount(IntPtr L)
	{
		try
		{
			// GetResourceGroupResourceCount, GetResourceGroupReadyResourceCount,
			// GetResourceGroupTotalLength and GetResourceGroupTotalReadyLength share this shape.
			// Each takes the receiver and a group name and returns one integer.
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string groupName = ToLua.CheckString(L, 2);
			int o = obj.GetResourceGroupResourceCount(groupName);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceGroupReadyResourceCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string groupName = ToLua.CheckString(L, 2);
			// Pushes the ready count for the named group as a Lua integer.
			int o = obj.GetResourceGroupReadyResourceCount(groupName);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceGroupTotalLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string groupName = ToLua.CheckString(L, 2);
			// Pushes the group's total length as a Lua integer.
			int o = obj.GetResourceGroupTotalLength(groupName);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceGroupTotalReadyLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string groupName = ToLua.CheckString(L, 2);
			// Pushes the ready length as a Lua integer. With the total from
			// GetResourceGroupTotalLength, a script can form its own ratio: 250 ready of 1000
			// total gives 0.25.
			int o = obj.GetResourceGroupTotalReadyLength(groupName);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceGroupProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string groupName = ToLua.CheckString(L, 2);
			// The float from the component is pushed as a Lua number, which is a double on the Lua
			// side.
			float o = obj.GetResourceGroupProgress(groupName);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResourceExist(IntPtr L)
	{
		try
		{
			// Dispatches on stack size. A count of 2 (receiver and resource name) calls the
			// one-argument overload, and 3 also passes an explicit variant string.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
				string resourceName = ToLua.CheckString(L, 2);
				bool o = obj.ResourceExist(resourceName);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
				string resourceName = ToLua.CheckString(L, 2);
				// The variant in slot 3 goes to the two-argument overload.
				string currentVariant = ToLua.CheckString(L, 3);
				bool o = obj.ResourceExist(resourceName, currentVariant);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other count raises a Lua error naming ResourceExist.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityGameFramework.Runtime.ResourceComponent.ResourceExist");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddResourceDownload(IntPtr L)
	{
		try
		{
			// Slot 2 is the target group and slot 3 the source group, in the same order as the
			// component method's parameters. Swapping them in Lua is not detected here.
			ToLua.CheckArgsCount(L, 3);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string targetGroup = ToLua.CheckString(L, 2);
			string sourceGroup = ToLua.CheckString(L, 3);
			obj.AddResourceDownload(targetGroup, sourceGroup);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResourceZipLength(IntPtr L)
	{
		try
		{
			// Expects the receiver, a resource name and a variant string.
			ToLua.CheckArgsCount(L, 3);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)ToLua.CheckObject(L, 1, typeof(UnityGameFramework.Runtime.ResourceComponent));
			string resourceName = ToLua.CheckString(L, 2);
			string currentVariant = ToLua.CheckString(L, 3);
			int o = obj.GetResourceZipLength(resourceName, currentVariant);
			// The zip length is returned to Lua as an integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Both operands are read with ToObject and cast to UnityEngine.Object, so == uses
			// Unity's overloaded operator rather than plain reference equality. That operator also
			// treats a destroyed object as equal to null. An operand that is not a
			// UnityEngine.Object makes the cast throw, and the catch reports it as a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = obj == o;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReadOnlyPath(IntPtr L)
	{
		// Getters declare o outside the try so the catch can pass it to toluaL_exception, together
		// with a message naming the property read on a nil value. Unlike the method callbacks,
		// getters read slot 1 with ToObject and a plain cast instead of CheckObject. A receiver of
		// the wrong type throws InvalidCastException, and a nil receiver throws
		// NullReferenceException on the property access; both are caught below.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			string ret = obj.ReadOnlyPath;
			// Pushes the read-only path as a Lua string, and one value is returned.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReadOnlyPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReadWritePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			string ret = obj.ReadWritePath;
			// Pushes the read-write path string the same way.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReadWritePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			GameFramework.Resource.ResourceMode ret = obj.ResourceMode;
			// The ResourceMode enum value is pushed as a boxed object through ToLua.Push, not as a
			// number.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReadWritePathType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			UnityGameFramework.Runtime.ReadWritePathType ret = obj.ReadWritePathType;
			// ReadWritePathType is an enum as well, so it goes through ToLua.Push the same way.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReadWritePathType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentVariant(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			string ret = obj.CurrentVariant;
			// Pushes the current variant string that SetCurrentVariant assigns through the
			// component.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentVariant on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnloadUnusedAssetsInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			float ret = obj.UnloadUnusedAssetsInterval;
			// This float property also has a setter, set_UnloadUnusedAssetsInterval below. The
			// getter widens it to a Lua number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnloadUnusedAssetsInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplicableGameVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			string ret = obj.ApplicableGameVersion;
			// Pushes the applicable game version as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ApplicableGameVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InternalResourceVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			int ret = obj.InternalResourceVersion;
			// The internal resource version is pushed as an integer. Scripts can compare it with
			// the number they pass to CheckVersionList.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InternalResourceVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			int ret = obj.AssetCount;
			// Integer count properties from here on use lua_pushinteger; float properties use
			// lua_pushnumber.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			int ret = obj.ResourceCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceGroupCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the resource group count as a Lua integer.
			int ret = obj.ResourceGroupCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceGroupCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdatePrefixUri(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Reads the string that set_UpdatePrefixUri writes through the component.
			string ret = obj.UpdatePrefixUri;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdatePrefixUri on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdateRetryCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Reads the retry count that set_UpdateRetryCount writes.
			int ret = obj.UpdateRetryCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateRetryCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdateWaitingCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Read-only from Lua, since Register gives it no setter.
			int ret = obj.UpdateWaitingCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateWaitingCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdatingCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Read-only count of updates the component reports as in progress.
			int ret = obj.UpdatingCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdatingCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadTotalAgentCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The four load agent and task counts that follow are read-only in Lua.
			int ret = obj.LoadTotalAgentCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadTotalAgentCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadFreeAgentCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the free load agent count as a Lua integer.
			int ret = obj.LoadFreeAgentCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadFreeAgentCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadWorkingAgentCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the working load agent count as a Lua integer.
			int ret = obj.LoadWorkingAgentCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadWorkingAgentCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadWaitingTaskCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the waiting load task count as a Lua integer.
			int ret = obj.LoadWaitingTaskCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadWaitingTaskCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetAutoReleaseInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The asset pool settings (auto-release interval, capacity, expire time, priority)
			// each have a getter and a setter pair. The two float ones are pushed as Lua numbers.
			float ret = obj.AssetAutoReleaseInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetAutoReleaseInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetCapacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Integer pool setting, pushed with lua_pushinteger.
			int ret = obj.AssetCapacity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCapacity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetExpireTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Float expire time, widened to a Lua number on push.
			float ret = obj.AssetExpireTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetExpireTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetPriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Integer priority, pushed with lua_pushinteger.
			int ret = obj.AssetPriority;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetPriority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceAutoReleaseInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The resource pool settings mirror the asset pool ones, with the same types and the
			// same push calls.
			float ret = obj.ResourceAutoReleaseInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceAutoReleaseInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceCapacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the resource pool capacity as a Lua integer.
			int ret = obj.ResourceCapacity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceCapacity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceExpireTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the resource pool expire time as a Lua number.
			float ret = obj.ResourceExpireTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceExpireTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourcePriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Pushes the resource pool priority as a Lua integer.
			int ret = obj.ResourcePriority;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourcePriority on a nil value");
		}
	}

	/// <summary>
	/// For an assignment such as rc.UnloadUnusedAssetsInterval = 60, Lua passes the receiver in
	/// slot 1 and the new value in slot 2. Like the getters, setters use ToObject with a plain
	/// cast, so a nil receiver fails on the property assignment and is reported by the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnloadUnusedAssetsInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// luaL_checknumber raises a Lua error for a value that is not a number. The double is
			// then narrowed to float, so a value such as 0.1 is stored to float precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UnloadUnusedAssetsInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnloadUnusedAssetsInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpdatePrefixUri(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The new prefix string comes from slot 2 and is assigned as is.
			string arg0 = ToLua.CheckString(L, 2);
			obj.UpdatePrefixUri = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdatePrefixUri on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpdateRetryCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The (int) cast truncates, so rc.UpdateRetryCount = 2.9 stores 2, and -0.5 stores 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateRetryCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateRetryCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetAutoReleaseInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The double from Lua is narrowed to float before it is assigned.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.AssetAutoReleaseInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetAutoReleaseInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetCapacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Truncated to int before assignment, so a capacity of 16.8 becomes 16.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AssetCapacity = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCapacity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetExpireTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The expire time is narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.AssetExpireTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetExpireTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetPriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The priority is truncated toward zero to an int.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AssetPriority = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetPriority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceAutoReleaseInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The resource auto-release interval is narrowed to float like the asset one.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ResourceAutoReleaseInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceAutoReleaseInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceCapacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The resource capacity is truncated to int, as in set_AssetCapacity.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ResourceCapacity = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceCapacity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceExpireTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// The resource expire time is narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ResourceExpireTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceExpireTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourcePriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityGameFramework.Runtime.ResourceComponent obj = (UnityGameFramework.Runtime.ResourceComponent)o;
			// Truncated to int: a priority of 3.7 is stored as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ResourcePriority = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourcePriority on a nil value");
		}
	}
}
