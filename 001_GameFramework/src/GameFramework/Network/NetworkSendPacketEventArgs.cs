namespace GameFramework.Network
{
    /// <summary>
    /// 网络消息包发送事件。
    /// </summary>
    public sealed class NetworkSendPacketEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化网络消息包发送事件的新实例。
        /// </summary>
        /// <param name="networkChannel">发生事件的网络频道。</param>
        /// <param name="bytesSent">已发送字节数。</param>
        /// <param name="userData">用户自定义数据。</param>
        public NetworkSendPacketEventArgs(INetworkChannel networkChannel, int bytesSent, object userData)
        {
            NetworkChannel = networkChannel;
            BytesSent = bytesSent;
            UserData = userData;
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
