/*
 * Carries, for one NetworkMissHeartBeat event, the channel and how many heartbeats it has sent
 * since it last received a packet; a channel reports this each time a heartbeat falls due with
 * that count above zero. Both values are fixed at construction, as the setters are private.
 */
namespace GameFramework.Network
{
    /// <summary>
    /// 网络心跳包丢失事件。
    /// </summary>
    public sealed class NetworkMissHeartBeatEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化网络心跳包丢失事件的新实例。
        /// </summary>
        /// <param name="networkChannel">发生事件的网络频道。</param>
        /// <param name="missCount">心跳包已丢失次数。</param>
        public NetworkMissHeartBeatEventArgs(INetworkChannel networkChannel, int missCount)
        {
            NetworkChannel = networkChannel;
            MissCount = missCount;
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
        /// 获取心跳包已丢失次数。
        /// </summary>
        public int MissCount
        {
            get;
            private set;
        }
    }
}
