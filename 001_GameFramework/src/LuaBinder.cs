/*
 * Bind registers each wrapped C# class with the given LuaState, one Register call per class, and
 * then the delegate types through DelegateFactory. Each Register call runs a complete
 * BeginClass/EndClass pair, so one class registration is closed before the next begins.
 */
using LuaInterface;

/// <summary>
/// Registers the C# classes Lua can reach (one generated wrap per class) and the delegate types Lua
/// functions can stand in for.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// Must run on a LuaState before Lua code uses any of these classes, since each becomes
    /// reachable from Lua only through its Register call.
    /// </summary>
    public static void Bind(LuaState L)
    {
        UnityGameFramework_Runtime_DataTableComponentWrap.Register(L);
        UnityGameFramework_Runtime_ConfigComponentWrap.Register(L);
        UnityGameFramework_Runtime_CaptureCompleteEventArgsWrap.Register(L);
        GameFramework_Network_NetworkChannelLuaHelperWrap.Register(L);
        GameFramework_Network_NetworkChannelProtobufLuaHelperWrap.Register(L);
        GameFramework_Network_NetworkChannelProtobufLuaHelper_LuaPacketWrap.Register(L);
        GameFramework_Network_NetworkManager_NetworkChannelWrap.Register(L);
        GameFramework_Resource_LoadAssetCallbacksWrap.Register(L);
        UnityGameFramework_Runtime_DownloadSuccessEventArgsWrap.Register(L);
        UnityGameFramework_Runtime_NetworkComponentWrap.Register(L);
        UnityGameFramework_Runtime_NetworkConnectedEventArgsWrap.Register(L);
        UnityGameFramework_Runtime_ResourceComponentWrap.Register(L);
        UnityGameFramework_Runtime_EntityComponentWrap.Register(L);
        UnityGameFramework_Runtime_EntityLogicWrap.Register(L);
        UnityGameFramework_Runtime_SoundComponentWrap.Register(L);
        UnityGameFramework_Runtime_SceneComponentWrap.Register(L);
        // PageView, RadioButton and LuaLineChart are among the component types in
        // LoopItemUtil.exportTolua, which LoopItem.loadGameObjects places in a node's Lua table;
        // their wraps let Lua call members on them.
        PageViewWrap.Register(L);
        RadioButtonWrap.Register(L);
        UnityEngine_UI_LuaLineChartWrap.Register(L);
        UnityGameFramework_Custom_LoopItemComponentWrap.Register(L);
        UnityGameFramework_Custom_LoopItemWrap.Register(L);
        UnityGameFramework_Runtime_UIComponentWrap.Register(L);
        UnityGameFramework_Runtime_CloseUIFormCompleteEventArgsWrap.Register(L);
        UnityGameFramework_Runtime_CanvasUIGroupHelperWrap.Register(L);
        UnityGameFramework_Runtime_CanvasUIGroupAutoMatchHelperWrap.Register(L);
        UnityGameFramework_Runtime_MVVM_DataCommandWrap.Register(L);
        UnityGameFramework_Runtime_MVVM_DataItemCommandWrap.Register(L);
        UnityGameFramework_Runtime_MVVM_DataItemBindingWrap.Register(L);
        TargetParticleWrap.Register(L);
        // The delegate types come last and take no LuaState.
        DelegateFactory.Register();
    }
}
