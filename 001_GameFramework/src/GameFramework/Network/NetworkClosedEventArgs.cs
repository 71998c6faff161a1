/*
 * Carries the channel whose connection closed. The constructor sets it once, and the private
 * setter keeps it read-only for subscribers.
 */
using GameFramework.Event;

namespace GameFramework.Network
{
    /// <summary>
    /// 网络连接关闭事件。
    /// </summary>
    public sealed class NetworkClosedEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化网络连接关闭事件的新实例。
        /// </summary>
        /// <param name="networkChannel">发生事件的网络频道。</param>
        public NetworkClosedEventArgs(INetworkChannel networkChannel)
        {
            NetworkChannel = networkChannel;
        }

        /// <summary>
        /// 发生事件的网络频道。
        /// </summary>
        public INetworkChannel NetworkChannel
        {
            get;
            private set;
        }
    }
}
