namespace GameFramework.Event
{
    /// <summary>
    /// 游戏事件基类。
    /// </summary>
    public abstract class GameEventArgs : BaseEventArgs
    {
        /// <summary>
        /// 初始化游戏事件基类的新实例。
        /// </summary>
        protected GameEventArgs()
        {
        }
    }
}
