using System;

namespace GameFramework
{
    /// <summary>
    /// 游戏框架中包含事件数据的类的基类。
    /// </summary>
    public class GameFrameworkEventArgs : EventArgs
    {
    }
}
