/*
 * Carries a framework network-closed event as a runtime GameEventArgs, so it can go through
 * EventComponent.Fire. Subscribers use EventId, which is taken from the type's hash code and stays
 * the same within one run.
 */
using GameFramework.Event;
using GameFramework.Network;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 网络连接关闭事件。
    /// </summary>
    public sealed class NetworkClosedEventArgs : GameEventArgs
    {
        /// <summary>
        /// 网络连接关闭事件编号。
        /// </summary>
        public static readonly int EventId = typeof(NetworkClosedEventArgs).GetHashCode();

        /// <summary>
        /// 初始化网络连接关闭事件的新实例。
        /// </summary>
        /// <param name="e">内部事件。</param>
        public NetworkClosedEventArgs(GameFramework.Network.NetworkClosedEventArgs e)
        {
            NetworkChannel = e.NetworkChannel;
        }

        /// <summary>
        /// 获取网络连接关闭事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // Every instance reports the static EventId, which is the same value subscribers
                // pass to Subscribe.
                return EventId;
            }
        }

        /// <summary>
        /// 获取发生事件的网络频道。
        /// </summary>
        public INetworkChannel NetworkChannel
        {
            get;
            private set;
        }
    }
}
