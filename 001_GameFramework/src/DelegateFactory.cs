/*
 * Registers delegate types with the LuaInterface bridge in four passes, one delegate type per
 * line. The first pass rebuilds dict, a table keyed by System.Type whose values are DelegateCreate
 * wrappers around factory methods. The second pass gives DelegateTraits<T> the same creator. The
 * third gives TypeTraits<T> a Check_ function, and the fourth gives StackTraits<T> a Push_
 * function. All four passes list the same 78 types in the same order, and each type relies on
 * three matching factory methods named X, Check_X and Push_X.
 */
using System;
using LuaInterface;
using System.Security;
using System.Runtime.CompilerServices;
using System.Threading;

public partial class DelegateFactory {

    /// <summary>
    /// Register takes no arguments and returns nothing; its whole effect lands in dict and in
    /// static members of the LuaInterface trait classes. It has to run before anything looks up a
    /// creator, checker or pusher for one of these delegate types. Until then dict holds none of
    /// these entries and the trait slots keep whatever they held before. A second call clears dict,
    /// rebuilds it, calls every Init again and reassigns every Push member.
    /// </summary>
    public static void Register()
    {
        // Clearing first is what lets Register run more than once: each Add that follows inserts a
        // key already known to be absent, so a repeat call rebuilds the table instead of meeting
        // the same Type keys again. It also drops any entry placed in dict before this point, so
        // extra registrations have to be added after Register runs, not before.
        dict.Clear();

        // Each dict entry pairs a closed delegate Type with a DelegateCreate over a factory
        // method. The method is named after the type's full name: dots, opening angle brackets and
        // comma-space separators become underscores, and the closing bracket is dropped.
        // System.Action gives System_Action, and System.Func<int, int> gives System_Func_int_int.
        // Keeping to that rule lets the four passes be matched up line by line when one of them is
        // edited.
        dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
        // The non-generic UnityAction is its own key. A UnityAction closed over any argument type
        // is a different Type and needs its own line, as the next entry shows.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // The nested generic argument is spelled out in full in the key, so
        // UnityAction<BaseEventData> is a different Type from the plain UnityAction above it. A
        // lookup with typeof(UnityEngine.Events.UnityAction) never reaches this entry.
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData));
        // Predicate<int>, Action<int>, Comparison<int> and Func<int, int> all take int arguments
        // but are unrelated delegate types, so each gets its own key and factory method. A Type
        // key matches only the exact closed type, never another delegate with a compatible
        // signature.
        dict.Add(typeof(System.Predicate<int>), new DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<int>), new DelegateCreate(factory.System_Action_int));
        dict.Add(typeof(System.Comparison<int>), new DelegateCreate(factory.System_Comparison_int));
        dict.Add(typeof(System.Func<int, int>), new DelegateCreate(factory.System_Func_int_int));
        // EventHandler is closed here over GameEventArgs. An EventHandler closed over any other
        // argument type, even a class derived from GameEventArgs, is a distinct Type and finds
        // nothing in this table.
        dict.Add(typeof(System.EventHandler<GameFramework.Event.GameEventArgs>), new DelegateCreate(factory.System_EventHandler_GameFramework_Event_GameEventArgs));
        // The four GameFramework.Resource load callbacks (success, failure, update and
        // dependency-asset) stay together in this order in every pass. Each is a separate delegate
        // type with its own factory method. DecryptResourceCallback, from the same namespace, is
        // registered further down.
        dict.Add(typeof(GameFramework.Resource.LoadAssetSuccessCallback), new DelegateCreate(factory.GameFramework_Resource_LoadAssetSuccessCallback));
        dict.Add(typeof(GameFramework.Resource.LoadAssetFailureCallback), new DelegateCreate(factory.GameFramework_Resource_LoadAssetFailureCallback));
        dict.Add(typeof(GameFramework.Resource.LoadAssetUpdateCallback), new DelegateCreate(factory.GameFramework_Resource_LoadAssetUpdateCallback));
        dict.Add(typeof(GameFramework.Resource.LoadAssetDependencyAssetCallback), new DelegateCreate(factory.GameFramework_Resource_LoadAssetDependencyAssetCallback));
        // TrackEntryDelegate is nested in Spine.AnimationState, so its factory name carries the
        // enclosing class as Spine_AnimationState_TrackEntryDelegate. Its sibling
        // TrackEntryEventDelegate is a different type and is registered separately, as the last
        // entry of this pass.
        dict.Add(typeof(Spine.AnimationState.TrackEntryDelegate), new DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
        // Delegate types declared inside classes, such as LuaLineChart.OnSuccessDraw here and
        // LoopScrollRect.OnLoadItem next, are keyed by their full nested Type. Only the factory
        // method name flattens the nesting into underscore-separated segments.
        dict.Add(typeof(UnityEngine.UI.LuaLineChart.OnSuccessDraw), new DelegateCreate(factory.UnityEngine_UI_LuaLineChart_OnSuccessDraw));
        dict.Add(typeof(GameFramework.UI.Extension.LoopScrollRect.OnLoadItem), new DelegateCreate(factory.GameFramework_UI_Extension_LoopScrollRect_OnLoadItem));
        // DOTween getters and setters come in pairs, DOGetter<T> then DOSetter<T>, for fourteen
        // element types: float, double, int, uint, long, ulong, string, Vector2, Vector3, Vector4,
        // Quaternion, Color, Rect and RectOffset. That makes 28 consecutive entries ending with
        // the RectOffset setter. A getter and a setter for the same T are different delegate
        // types, so registering only one of them leaves the other without a creator.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        // The integer element types are registered separately for each width and sign.
        // DOGetter<int> and DOGetter<uint> are different closed types, as are the long and ulong
        // forms, so a lookup for DOGetter<short> or any other unlisted element type finds no
        // entry.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        // Element-type suffixes in the method names use C# keywords such as string, float and
        // ulong, not runtime names such as String, Single or UInt64. So the string getter's method
        // is DG_Tweening_Core_DOGetter_string.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        // Unity element types keep their namespace in the method suffix, so
        // DOGetter<UnityEngine.Vector2> maps to DG_Tweening_Core_DOGetter_UnityEngine_Vector2.
        // Keyword element types add only the keyword itself.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        // Quaternion and Vector4 are separate closed types even though both hold four floats. A
        // DOGetter<Vector4> creator cannot stand in for DOGetter<Quaternion>, because dict finds
        // entries by Type identity, not by layout.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        // RectOffset closes the getter and setter run. It is a class in UnityEngine, while Rect is
        // a struct, but registration treats both the same way, by exact Type.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // TweenCallback and TweenCallback<int> share a name but are distinct types, one
        // non-generic and one generic with one argument. Each needs its own key, and the generic
        // one takes the _int suffix in its method name.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
        dict.Add(typeof(DG.Tweening.TweenCallback<int>), new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        // CameraCallback is a nested type of UnityEngine.Camera, and its factory name keeps that
        // nesting as UnityEngine_Camera_CameraCallback.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        // Three nested delegate types of UnityEngine.Application follow:
        // AdvertisingIdentifierCallback, LowMemoryCallback and LogCallback. Lookups never depend
        // on position, but keeping the same relative order in all four passes makes a line missing
        // from one pass easy to spot.
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // Action<bool> and Action<string> sit apart from Action<int> higher up. Order within a
        // pass has no effect on lookups, because every entry is reached through its Type.
        // Func<bool> and Action<bool> both involve bool but are unrelated types with separate
        // keys.
        dict.Add(typeof(System.Action<bool>), new DelegateCreate(factory.System_Action_bool));
        dict.Add(typeof(System.Action<string>), new DelegateCreate(factory.System_Action_string));
        dict.Add(typeof(System.Func<bool>), new DelegateCreate(factory.System_Func_bool));
        // PCMReaderCallback and PCMSetPositionCallback are distinct nested types of
        // UnityEngine.AudioClip and are registered one after the other in every pass.
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // Action<UnityEngine.AsyncOperation> is a closed System.Action over a Unity type. It does
        // not match Action<int>, Action<bool> or Action<string>, even though all four share the
        // open type Action<T>.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        // ReapplyDrivenProperties and, on the next line, WillRenderCanvases are nested delegate
        // types of RectTransform and Canvas. Like every entry here, each is matched only by its
        // exact Type.
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), new DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
        // DecryptResourceCallback belongs to the same namespace as the four load callbacks but
        // sits apart from them in list order. Moving it would change nothing at run time, since
        // dict is read by key.
        dict.Add(typeof(GameFramework.Resource.DecryptResourceCallback), new DelegateCreate(factory.GameFramework_Resource_DecryptResourceCallback));
        // Five closed forms of GameFramework.GameFrameworkAction with NetworkChannel as the first
        // argument follow: (NetworkChannel, object), (NetworkChannel), (NetworkChannel, int,
        // object), (NetworkChannel, int) and (NetworkChannel, NetworkErrorCode, string). Each
        // argument list is a separate Type. Their method names append every argument's full name,
        // so the last one becomes
        // GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string.
        dict.Add(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, object>), new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object));
        dict.Add(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>), new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel));
        dict.Add(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int, object>), new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object));
        dict.Add(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int>), new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int));
        dict.Add(typeof(GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, string>), new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string));
        dict.Add(typeof(GameFramework.Timer.TimerTrigger), new DelegateCreate(factory.GameFramework_Timer_TimerTrigger));
        // Five closed UnityAction<T> forms follow, for bool, float, string, int and Vector2, with
        // InputField.OnValidateInput placed between the bool and float ones. Together with
        // UnityAction and UnityAction<BaseEventData> at the top, seven UnityAction types are
        // registered. A UnityAction over any other argument type has no entry.
        dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        dict.Add(typeof(UnityEngine.Events.UnityAction<float>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_float));
        dict.Add(typeof(UnityEngine.Events.UnityAction<string>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
        dict.Add(typeof(UnityEngine.Events.UnityAction<int>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_int));
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        // ScrollFlow_Item already contains an underscore, so
        // System_Action_UnityEngine_UI_Extension_ScrollFlow_Item cannot be split back into type
        // parts at the underscores. Match entries across the four passes by the whole method name,
        // not by taking the name apart.
        dict.Add(typeof(System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>), new DelegateCreate(factory.System_Action_UnityEngine_UI_Extension_ScrollFlow_Item));
        // Action<Transform, int> and Action<GameObject, int> are two-argument closed forms of
        // System.Action that differ only in their first argument type. That is enough to make them
        // separate keys with separate factory methods.
        dict.Add(typeof(System.Action<UnityEngine.Transform, int>), new DelegateCreate(factory.System_Action_UnityEngine_Transform_int));
        dict.Add(typeof(System.Action<UnityEngine.GameObject, int>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject_int));
        // Four Spine.Unity delegate types follow. UpdateBonesDelegate and MeshGeneratorDelegate
        // sit at namespace level, while SkeletonRendererDelegate and InstructionDelegate are
        // nested in SkeletonRenderer. The nesting shows only as the extra SkeletonRenderer_
        // segment in their method names.
        dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), new DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), new DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        dict.Add(typeof(Spine.Unity.MeshGeneratorDelegate), new DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), new DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
        // This is the 78th and last entry of the dict pass. A delegate type added to this pass
        // also needs a DelegateTraits line, a TypeTraits line and a StackTraits line below. It
        // also needs factory methods named after it with no prefix, with Check_ and with Push_.
        // Without all of these, the type is known to dict but not to the generic slots, or the
        // other way round.
        dict.Add(typeof(Spine.AnimationState.TrackEntryEventDelegate), new DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
        // The second pass hands each type's creator to DelegateTraits<T>.Init. In C# every closed
        // generic class has its own static members, so DelegateTraits<System.Action> and
        // DelegateTraits<System.Action<int>> hold separate values. Code that names T at compile
        // time can therefore reach its creator without a dictionary lookup. Each creator wraps the
        // same factory method as that type's dict entry, so both routes build delegates the same
        // way.
        LuaInterface.DelegateTraits<System.Action>.Init(new DelegateCreate(factory.System_Action));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData));
        LuaInterface.DelegateTraits<System.Predicate<int>>.Init(new DelegateCreate(factory.System_Predicate_int));
        LuaInterface.DelegateTraits<System.Action<int>>.Init(new DelegateCreate(factory.System_Action_int));
        LuaInterface.DelegateTraits<System.Comparison<int>>.Init(new DelegateCreate(factory.System_Comparison_int));
        LuaInterface.DelegateTraits<System.Func<int, int>>.Init(new DelegateCreate(factory.System_Func_int_int));
        LuaInterface.DelegateTraits<System.EventHandler<GameFramework.Event.GameEventArgs>>.Init(new DelegateCreate(factory.System_EventHandler_GameFramework_Event_GameEventArgs));
        // These resource-callback creators use the same factory methods as the dict entries for
        // the same four types. If a factory method is renamed, its dict line and its
        // DelegateTraits line have to change together, or the build stops on the stale name.
        LuaInterface.DelegateTraits<GameFramework.Resource.LoadAssetSuccessCallback>.Init(new DelegateCreate(factory.GameFramework_Resource_LoadAssetSuccessCallback));
        LuaInterface.DelegateTraits<GameFramework.Resource.LoadAssetFailureCallback>.Init(new DelegateCreate(factory.GameFramework_Resource_LoadAssetFailureCallback));
        LuaInterface.DelegateTraits<GameFramework.Resource.LoadAssetUpdateCallback>.Init(new DelegateCreate(factory.GameFramework_Resource_LoadAssetUpdateCallback));
        LuaInterface.DelegateTraits<GameFramework.Resource.LoadAssetDependencyAssetCallback>.Init(new DelegateCreate(factory.GameFramework_Resource_LoadAssetDependencyAssetCallback));
        LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Init(new DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
        LuaInterface.DelegateTraits<UnityEngine.UI.LuaLineChart.OnSuccessDraw>.Init(new DelegateCreate(factory.UnityEngine_UI_LuaLineChart_OnSuccessDraw));
        LuaInterface.DelegateTraits<GameFramework.UI.Extension.LoopScrollRect.OnLoadItem>.Init(new DelegateCreate(factory.GameFramework_UI_Extension_LoopScrollRect_OnLoadItem));
        // DelegateTraits receives the DOTween creators in the same getter-then-setter pairs and
        // the same order as the dict pass: 28 lines covering the fourteen element types.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        // DOSetter<long> gets the creator over DG_Tweening_Core_DOSetter_long, the same method its
        // dict entry wraps. The closed type DelegateTraits<DOSetter<long>> keeps this creator
        // apart from the DOGetter<long> one on the line before.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // TweenCallback and TweenCallback<int> get separate DelegateTraits slots, just as they get
        // separate dict keys, because DelegateTraits<T> is closed over each of them independently.
        LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Init(new DelegateCreate(factory.DG_Tweening_TweenCallback));
        LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<int>>.Init(new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        // LogCallback's creator goes to its own slot. The three Application callbacks never share
        // a DelegateTraits slot, even though they are nested in the same class.
        LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateCreate(factory.UnityEngine_Application_LogCallback));
        LuaInterface.DelegateTraits<System.Action<bool>>.Init(new DelegateCreate(factory.System_Action_bool));
        LuaInterface.DelegateTraits<System.Action<string>>.Init(new DelegateCreate(factory.System_Action_string));
        LuaInterface.DelegateTraits<System.Func<bool>>.Init(new DelegateCreate(factory.System_Func_bool));
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        LuaInterface.DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(new DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
        LuaInterface.DelegateTraits<GameFramework.Resource.DecryptResourceCallback>.Init(new DelegateCreate(factory.GameFramework_Resource_DecryptResourceCallback));
        // Every creator here converts to the same DelegateCreate type, whatever T is, so nothing
        // at compile time ties the DelegateTraits type argument to the factory method named on the
        // same line. A line pairing one network form with another form's method would still
        // compile. The method suffix has to be checked against the type argument by eye, argument
        // by argument.
        LuaInterface.DelegateTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, object>>.Init(new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object));
        LuaInterface.DelegateTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>>.Init(new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel));
        LuaInterface.DelegateTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int, object>>.Init(new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object));
        LuaInterface.DelegateTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int>>.Init(new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int));
        LuaInterface.DelegateTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, string>>.Init(new DelegateCreate(factory.GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string));
        LuaInterface.DelegateTraits<GameFramework.Timer.TimerTrigger>.Init(new DelegateCreate(factory.GameFramework_Timer_TimerTrigger));
        // The UnityAction<T> creators and the OnValidateInput creator keep the same interleaving
        // as in the dict pass: bool, then OnValidateInput, then float, string, int and Vector2.
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<float>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_float));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<string>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<int>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_int));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        // The ScrollFlow_Item creator is matched to its type only by the full method name, for the
        // underscore reason given in the dict pass.
        LuaInterface.DelegateTraits<System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_UI_Extension_ScrollFlow_Item));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Transform, int>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_Transform_int));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, int>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_GameObject_int));
        LuaInterface.DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Init(new DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
        // SkeletonRendererDelegate and InstructionDelegate are both nested in SkeletonRenderer but
        // are separate types with separate creator slots. Their method names differ only in the
        // final segment.
        LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(new DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        LuaInterface.DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Init(new DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
        LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(new DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
        // With TrackEntryEventDelegate the creator pass ends on the same type as the dict pass,
        // one Init call for each dict entry.
        LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(new DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
        // The third pass gives each TypeTraits<T> a checker built from factory.Check_X as a
        // Func<IntPtr, int, bool>. In LuaInterface's convention the pointer is the Lua state and
        // the integer is a stack index, and the bool reports whether the value there can be taken
        // as a T. The method name gains a Check_ prefix, so System.Action's checker is
        // Check_System_Action.
        LuaInterface.TypeTraits<System.Action>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction));
        // The explicit new Func<System.IntPtr, int, bool>(...) requires every Check_ method to
        // take an IntPtr and an int and return bool. A Check_ method with any other signature
        // stops the build at its line.
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData));
        LuaInterface.TypeTraits<System.Predicate<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Predicate_int));
        LuaInterface.TypeTraits<System.Action<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_int));
        // Comparison<int> and Func<int, int> both take ints, but each TypeTraits closed type holds
        // only its own checker. A value accepted for one is tested afresh by the other's checker.
        LuaInterface.TypeTraits<System.Comparison<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Comparison_int));
        LuaInterface.TypeTraits<System.Func<int, int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Func_int_int));
        LuaInterface.TypeTraits<System.EventHandler<GameFramework.Event.GameEventArgs>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_EventHandler_GameFramework_Event_GameEventArgs));
        LuaInterface.TypeTraits<GameFramework.Resource.LoadAssetSuccessCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_Resource_LoadAssetSuccessCallback));
        LuaInterface.TypeTraits<GameFramework.Resource.LoadAssetFailureCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_Resource_LoadAssetFailureCallback));
        LuaInterface.TypeTraits<GameFramework.Resource.LoadAssetUpdateCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_Resource_LoadAssetUpdateCallback));
        LuaInterface.TypeTraits<GameFramework.Resource.LoadAssetDependencyAssetCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_Resource_LoadAssetDependencyAssetCallback));
        LuaInterface.TypeTraits<Spine.AnimationState.TrackEntryDelegate>.Init(new Func<System.IntPtr, int, bool>(factory.Check_Spine_AnimationState_TrackEntryDelegate));
        LuaInterface.TypeTraits<UnityEngine.UI.LuaLineChart.OnSuccessDraw>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_UI_LuaLineChart_OnSuccessDraw));
        LuaInterface.TypeTraits<GameFramework.UI.Extension.LoopScrollRect.OnLoadItem>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_UI_Extension_LoopScrollRect_OnLoadItem));
        // Checkers for the 28 DOTween types come in the same getter-then-setter pairs as before.
        // The DOGetter<T> and DOSetter<T> checkers for one T are never shared, because each
        // TypeTraits closed type holds its own.
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_float));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_float));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_double));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_double));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_int));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_int));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_uint));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_uint));
        // The long and ulong forms each get their own checker method, so DOGetter<long> and
        // DOGetter<ulong> are tested independently even though their element types are both 64
        // bits wide.
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_long));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_long));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_ulong));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_ulong));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_string));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_string));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // TweenCallback<int> is given Check_DG_Tweening_TweenCallback_int, separate from the
        // non-generic TweenCallback checker on the line before.
        LuaInterface.TypeTraits<DG.Tweening.TweenCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_TweenCallback));
        LuaInterface.TypeTraits<DG.Tweening.TweenCallback<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_DG_Tweening_TweenCallback_int));
        LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Camera_CameraCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Application_LowMemoryCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Application_LogCallback));
        // Action<bool>, Action<string> and Func<bool> receive three independent checkers, and the
        // order among them is irrelevant to how TypeTraits looks them up.
        LuaInterface.TypeTraits<System.Action<bool>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_bool));
        LuaInterface.TypeTraits<System.Action<string>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_string));
        LuaInterface.TypeTraits<System.Func<bool>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Func_bool));
        // The two AudioClip callbacks are checked separately. PCMReaderCallback and
        // PCMSetPositionCallback are different types, so one checker cannot stand in for the
        // other.
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_AudioClip_PCMReaderCallback));
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback));
        LuaInterface.TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_AsyncOperation));
        LuaInterface.TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties));
        LuaInterface.TypeTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Canvas_WillRenderCanvases));
        LuaInterface.TypeTraits<GameFramework.Resource.DecryptResourceCallback>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_Resource_DecryptResourceCallback));
        // The network GameFrameworkAction checkers follow the dict order exactly, from
        // (NetworkChannel, object) first to (NetworkChannel, NetworkErrorCode, string) last. As
        // with the creators, the Func type here is the same for every T, so a mismatched Check_
        // suffix would still compile.
        LuaInterface.TypeTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, object>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object));
        LuaInterface.TypeTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel));
        LuaInterface.TypeTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int, object>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object));
        LuaInterface.TypeTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int));
        LuaInterface.TypeTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, string>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string));
        LuaInterface.TypeTraits<GameFramework.Timer.TimerTrigger>.Init(new Func<System.IntPtr, int, bool>(factory.Check_GameFramework_Timer_TimerTrigger));
        // Checkers for the UnityAction<T> forms and OnValidateInput keep the interleaving of the
        // earlier passes: bool, then OnValidateInput, then float, string, int and Vector2.
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<bool>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction_bool));
        LuaInterface.TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_UI_InputField_OnValidateInput));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<float>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction_float));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<string>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction_string));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction_int));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        LuaInterface.TypeTraits<System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_UI_Extension_ScrollFlow_Item));
        // The two-argument System.Action forms over Transform and GameObject get separate
        // checkers, following the difference in their first type argument.
        LuaInterface.TypeTraits<System.Action<UnityEngine.Transform, int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Transform_int));
        LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject, int>>.Init(new Func<System.IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_GameObject_int));
        LuaInterface.TypeTraits<Spine.Unity.UpdateBonesDelegate>.Init(new Func<System.IntPtr, int, bool>(factory.Check_Spine_Unity_UpdateBonesDelegate));
        LuaInterface.TypeTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(new Func<System.IntPtr, int, bool>(factory.Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        // MeshGeneratorDelegate is a namespace-level Spine.Unity type, so its checker name has no
        // SkeletonRenderer_ segment, unlike the checkers on the lines around it.
        LuaInterface.TypeTraits<Spine.Unity.MeshGeneratorDelegate>.Init(new Func<System.IntPtr, int, bool>(factory.Check_Spine_Unity_MeshGeneratorDelegate));
        LuaInterface.TypeTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(new Func<System.IntPtr, int, bool>(factory.Check_Spine_Unity_SkeletonRenderer_InstructionDelegate));
        // TrackEntryEventDelegate ends the checker pass, which matches the creator and dict passes
        // one line for one line.
        LuaInterface.TypeTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(new Func<System.IntPtr, int, bool>(factory.Check_Spine_AnimationState_TrackEntryEventDelegate));
        // The fourth pass sets StackTraits<T>.Push to an Action<IntPtr, T> over factory.Push_X. It
        // uses plain = rather than +=, so a second Register replaces each pusher instead of
        // chaining a new one on. Here T is the Action's second type argument, which ties the
        // method to its type: a Push_ method whose second parameter cannot accept T fails to
        // compile on its line.
        LuaInterface.StackTraits<System.Action>.Push = new Action<System.IntPtr, System.Action>(factory.Push_System_Action);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction>(factory.Push_UnityEngine_Events_UnityAction);
        // For UnityAction<BaseEventData>, the StackTraits type argument and the Action's second
        // type argument both spell out the full closed type. The two must name the same type, or
        // the assignment does not type-check.
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(factory.Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
        LuaInterface.StackTraits<System.Predicate<int>>.Push = new Action<System.IntPtr, System.Predicate<int>>(factory.Push_System_Predicate_int);
        LuaInterface.StackTraits<System.Action<int>>.Push = new Action<System.IntPtr, System.Action<int>>(factory.Push_System_Action_int);
        LuaInterface.StackTraits<System.Comparison<int>>.Push = new Action<System.IntPtr, System.Comparison<int>>(factory.Push_System_Comparison_int);
        LuaInterface.StackTraits<System.Func<int, int>>.Push = new Action<System.IntPtr, System.Func<int, int>>(factory.Push_System_Func_int_int);
        LuaInterface.StackTraits<System.EventHandler<GameFramework.Event.GameEventArgs>>.Push = new Action<System.IntPtr, System.EventHandler<GameFramework.Event.GameEventArgs>>(factory.Push_System_EventHandler_GameFramework_Event_GameEventArgs);
        // The resource-callback pushers come in the same order as in the other passes. Since each
        // Push_ method's parameter type is checked against the slot, the loose pairing possible in
        // the creator and checker passes cannot slip through here.
        LuaInterface.StackTraits<GameFramework.Resource.LoadAssetSuccessCallback>.Push = new Action<System.IntPtr, GameFramework.Resource.LoadAssetSuccessCallback>(factory.Push_GameFramework_Resource_LoadAssetSuccessCallback);
        LuaInterface.StackTraits<GameFramework.Resource.LoadAssetFailureCallback>.Push = new Action<System.IntPtr, GameFramework.Resource.LoadAssetFailureCallback>(factory.Push_GameFramework_Resource_LoadAssetFailureCallback);
        LuaInterface.StackTraits<GameFramework.Resource.LoadAssetUpdateCallback>.Push = new Action<System.IntPtr, GameFramework.Resource.LoadAssetUpdateCallback>(factory.Push_GameFramework_Resource_LoadAssetUpdateCallback);
        LuaInterface.StackTraits<GameFramework.Resource.LoadAssetDependencyAssetCallback>.Push = new Action<System.IntPtr, GameFramework.Resource.LoadAssetDependencyAssetCallback>(factory.Push_GameFramework_Resource_LoadAssetDependencyAssetCallback);
        LuaInterface.StackTraits<Spine.AnimationState.TrackEntryDelegate>.Push = new Action<System.IntPtr, Spine.AnimationState.TrackEntryDelegate>(factory.Push_Spine_AnimationState_TrackEntryDelegate);
        LuaInterface.StackTraits<UnityEngine.UI.LuaLineChart.OnSuccessDraw>.Push = new Action<System.IntPtr, UnityEngine.UI.LuaLineChart.OnSuccessDraw>(factory.Push_UnityEngine_UI_LuaLineChart_OnSuccessDraw);
        LuaInterface.StackTraits<GameFramework.UI.Extension.LoopScrollRect.OnLoadItem>.Push = new Action<System.IntPtr, GameFramework.UI.Extension.LoopScrollRect.OnLoadItem>(factory.Push_GameFramework_UI_Extension_LoopScrollRect_OnLoadItem);
        // The 28 DOTween pushers follow in getter-then-setter pairs. A DOSetter<float> pusher
        // cannot be put in the DOGetter<float> slot, because the Action's second type argument
        // would differ.
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<float>>(factory.Push_DG_Tweening_Core_DOGetter_float);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<float>>(factory.Push_DG_Tweening_Core_DOSetter_float);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<double>>(factory.Push_DG_Tweening_Core_DOGetter_double);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<double>>(factory.Push_DG_Tweening_Core_DOSetter_double);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<int>>(factory.Push_DG_Tweening_Core_DOGetter_int);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<int>>(factory.Push_DG_Tweening_Core_DOSetter_int);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<uint>>(factory.Push_DG_Tweening_Core_DOGetter_uint);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<uint>>(factory.Push_DG_Tweening_Core_DOSetter_uint);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<long>>(factory.Push_DG_Tweening_Core_DOGetter_long);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<long>>(factory.Push_DG_Tweening_Core_DOSetter_long);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<ulong>>(factory.Push_DG_Tweening_Core_DOGetter_ulong);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<ulong>>(factory.Push_DG_Tweening_Core_DOSetter_ulong);
        // The string getter and setter pushers use the keyword suffix _string, like their creators
        // and checkers, so searching for one name finds all four lines that register that type.
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<string>>(factory.Push_DG_Tweening_Core_DOGetter_string);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<string>>(factory.Push_DG_Tweening_Core_DOSetter_string);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = new Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        // TweenCallback and TweenCallback<int> have separate pushers. Assigning one pusher to the
        // other's slot would not compile, since their Action second arguments are different types.
        LuaInterface.StackTraits<DG.Tweening.TweenCallback>.Push = new Action<System.IntPtr, DG.Tweening.TweenCallback>(factory.Push_DG_Tweening_TweenCallback);
        LuaInterface.StackTraits<DG.Tweening.TweenCallback<int>>.Push = new Action<System.IntPtr, DG.Tweening.TweenCallback<int>>(factory.Push_DG_Tweening_TweenCallback_int);
        LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = new Action<System.IntPtr, UnityEngine.Camera.CameraCallback>(factory.Push_UnityEngine_Camera_CameraCallback);
        LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = new Action<System.IntPtr, UnityEngine.Application.AdvertisingIdentifierCallback>(factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback);
        LuaInterface.StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = new Action<System.IntPtr, UnityEngine.Application.LowMemoryCallback>(factory.Push_UnityEngine_Application_LowMemoryCallback);
        LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = new Action<System.IntPtr, UnityEngine.Application.LogCallback>(factory.Push_UnityEngine_Application_LogCallback);
        // Action<bool>, Action<string> and Func<bool> each fill a separate StackTraits slot.
        // Func<bool> and Action<bool> share a bool but are unrelated types.
        LuaInterface.StackTraits<System.Action<bool>>.Push = new Action<System.IntPtr, System.Action<bool>>(factory.Push_System_Action_bool);
        LuaInterface.StackTraits<System.Action<string>>.Push = new Action<System.IntPtr, System.Action<string>>(factory.Push_System_Action_string);
        LuaInterface.StackTraits<System.Func<bool>>.Push = new Action<System.IntPtr, System.Func<bool>>(factory.Push_System_Func_bool);
        // The AudioClip pushers keep the reader-then-position order of the earlier passes. Each is
        // typed to its own nested delegate, so they cannot be swapped by accident.
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = new Action<System.IntPtr, UnityEngine.AudioClip.PCMReaderCallback>(factory.Push_UnityEngine_AudioClip_PCMReaderCallback);
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = new Action<System.IntPtr, UnityEngine.AudioClip.PCMSetPositionCallback>(factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback);
        LuaInterface.StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = new Action<System.IntPtr, System.Action<UnityEngine.AsyncOperation>>(factory.Push_System_Action_UnityEngine_AsyncOperation);
        LuaInterface.StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = new Action<System.IntPtr, UnityEngine.RectTransform.ReapplyDrivenProperties>(factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties);
        LuaInterface.StackTraits<UnityEngine.Canvas.WillRenderCanvases>.Push = new Action<System.IntPtr, UnityEngine.Canvas.WillRenderCanvases>(factory.Push_UnityEngine_Canvas_WillRenderCanvases);
        LuaInterface.StackTraits<GameFramework.Resource.DecryptResourceCallback>.Push = new Action<System.IntPtr, GameFramework.Resource.DecryptResourceCallback>(factory.Push_GameFramework_Resource_DecryptResourceCallback);
        // Each network GameFrameworkAction pusher line spells the closed type twice: once as the
        // StackTraits argument and once inside Action<System.IntPtr, ...>. When adding another
        // argument list, both spellings and the Push_ suffix must list the arguments in the same
        // order. GameFrameworkAction<NetworkChannel, int, object> and
        // GameFrameworkAction<NetworkChannel, object, int> would be different types.
        LuaInterface.StackTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, object>>.Push = new Action<System.IntPtr, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, object>>(factory.Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_object);
        LuaInterface.StackTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>>.Push = new Action<System.IntPtr, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel>>(factory.Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel);
        LuaInterface.StackTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int, object>>.Push = new Action<System.IntPtr, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int, object>>(factory.Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int_object);
        LuaInterface.StackTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int>>.Push = new Action<System.IntPtr, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, int>>(factory.Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_int);
        LuaInterface.StackTraits<GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, string>>.Push = new Action<System.IntPtr, GameFramework.GameFrameworkAction<GameFramework.Network.NetworkManager.NetworkChannel, GameFramework.Network.NetworkErrorCode, string>>(factory.Push_GameFramework_GameFrameworkAction_GameFramework_Network_NetworkManager_NetworkChannel_GameFramework_Network_NetworkErrorCode_string);
        // TimerTrigger is non-generic, so its pusher line has no type arguments to keep in step.
        // Only the Push_GameFramework_Timer_TimerTrigger name has to match the other three passes.
        LuaInterface.StackTraits<GameFramework.Timer.TimerTrigger>.Push = new Action<System.IntPtr, GameFramework.Timer.TimerTrigger>(factory.Push_GameFramework_Timer_TimerTrigger);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction<bool>>(factory.Push_UnityEngine_Events_UnityAction_bool);
        LuaInterface.StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = new Action<System.IntPtr, UnityEngine.UI.InputField.OnValidateInput>(factory.Push_UnityEngine_UI_InputField_OnValidateInput);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<float>>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction<float>>(factory.Push_UnityEngine_Events_UnityAction_float);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<string>>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction<string>>(factory.Push_UnityEngine_Events_UnityAction_string);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<int>>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction<int>>(factory.Push_UnityEngine_Events_UnityAction_int);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Push = new Action<System.IntPtr, UnityEngine.Events.UnityAction<UnityEngine.Vector2>>(factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        // The ScrollFlow_Item pusher takes Action<ScrollFlow_Item> as its second parameter. The
        // compile-time type match here is the dependable link back to the other passes, since the
        // method name cannot be split at its underscores.
        LuaInterface.StackTraits<System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>>.Push = new Action<System.IntPtr, System.Action<UnityEngine.UI.Extension.ScrollFlow_Item>>(factory.Push_System_Action_UnityEngine_UI_Extension_ScrollFlow_Item);
        LuaInterface.StackTraits<System.Action<UnityEngine.Transform, int>>.Push = new Action<System.IntPtr, System.Action<UnityEngine.Transform, int>>(factory.Push_System_Action_UnityEngine_Transform_int);
        // Action<GameObject, int> gets its own pusher, separate from the Transform form on the
        // line before. Each slot accepts only a method typed for its exact two-argument delegate.
        LuaInterface.StackTraits<System.Action<UnityEngine.GameObject, int>>.Push = new Action<System.IntPtr, System.Action<UnityEngine.GameObject, int>>(factory.Push_System_Action_UnityEngine_GameObject_int);
        LuaInterface.StackTraits<Spine.Unity.UpdateBonesDelegate>.Push = new Action<System.IntPtr, Spine.Unity.UpdateBonesDelegate>(factory.Push_Spine_Unity_UpdateBonesDelegate);
        LuaInterface.StackTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Push = new Action<System.IntPtr, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>(factory.Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        // The MeshGeneratorDelegate pusher sits between the two SkeletonRenderer-nested pushers,
        // in the same position it holds in every other pass.
        LuaInterface.StackTraits<Spine.Unity.MeshGeneratorDelegate>.Push = new Action<System.IntPtr, Spine.Unity.MeshGeneratorDelegate>(factory.Push_Spine_Unity_MeshGeneratorDelegate);
        LuaInterface.StackTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Push = new Action<System.IntPtr, Spine.Unity.SkeletonRenderer.InstructionDelegate>(factory.Push_Spine_Unity_SkeletonRenderer_InstructionDelegate);
        // This last assignment completes the fourth pass. Once Register returns, each of the 78
        // types has a dict entry, has been passed to both DelegateTraits and TypeTraits Init, and
        // has a StackTraits pusher: 312 registrations in all.
        LuaInterface.StackTraits<Spine.AnimationState.TrackEntryEventDelegate>.Push = new Action<System.IntPtr, Spine.AnimationState.TrackEntryEventDelegate>(factory.Push_Spine_AnimationState_TrackEntryEventDelegate);
    }
}
