using LuaInterface;

/// <summary>
/// Registers the C# classes Lua can reach (one generated wrap per class) and the delegate types Lua
/// functions can stand in for.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        DelegateFactory.Register();
    }
}
