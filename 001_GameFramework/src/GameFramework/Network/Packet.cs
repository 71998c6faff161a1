namespace GameFramework.Network
{
    /// <summary>
    /// 网络数据包虚拟类。
    /// </summary>
    public abstract class Packet : BaseEventArgs
    {
        /// <summary>
        /// 初始化网络数据包的新实例。
        /// </summary>
        protected Packet()
        {

        }
    }
}
