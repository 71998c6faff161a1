using LuaInterface;

/// <summary>
/// Registers the C# classes Lua can reach (one generated wrap per class) and the delegate types Lua
/// functions can stand in for.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        UnityGameFramework_Runtime_EntityComponentWrap.Register(L);
        UnityGameFramework_Runtime_EntityLogicWrap.Register(L);
        UnityGameFramework_Runtime_SoundComponentWrap.Register(L);
        DelegateFactory.Register();
    }
}
