/*
 * Wraps the framework's packet-sent event for the runtime event system. The constructor copies the
 * channel, the byte count and the user data from the inner event. Id returns the type-hash EventId
 * that handlers subscribe under.
 */
using GameFramework.Event;
using GameFramework.Network;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 网络消息包发送事件。
    /// </summary>
    public sealed class NetworkSendPacketEventArgs : GameEventArgs
    {
        /// <summary>
        /// 网络消息包发送事件编号。
        /// </summary>
        public static readonly int EventId = typeof(NetworkSendPacketEventArgs).GetHashCode();

        /// <summary>
        /// 初始化网络消息包发送事件的新实例。
        /// </summary>
        /// <param name="e">内部事件。</param>
        public NetworkSendPacketEventArgs(GameFramework.Network.NetworkSendPacketEventArgs e)
        {
            NetworkChannel = e.NetworkChannel;
            // BytesSent is an int snapshot of the inner event's count, while UserData, below,
            // keeps the same object reference.
            BytesSent = e.BytesSent;
            UserData = e.UserData;
        }

        /// <summary>
        /// 获取网络消息包发送事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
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

        /// <summary>
        /// 获取已发送字节数。
        /// </summary>
        public int BytesSent
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取用户自定义数据。
        /// </summary>
        public object UserData
        {
            get;
            private set;
        }
    }
}
