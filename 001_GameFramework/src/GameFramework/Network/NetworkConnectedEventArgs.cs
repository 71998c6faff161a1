/*
 * Carries the channel that connected, plus a user data object. Both are set only in the
 * constructor, and UserData is stored as the reference given, without any checks.
 */
using GameFramework.Event;

namespace GameFramework.Network
{
    /// <summary>
    /// 网络连接成功事件。
    /// </summary>
    public sealed class NetworkConnectedEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化网络连接成功事件的新实例。
        /// </summary>
        /// <param name="networkChannel">发生事件的网络频道。</param>
        /// <param name="userData">用户自定义数据。</param>
        public NetworkConnectedEventArgs(INetworkChannel networkChannel, object userData)
        {
            NetworkChannel = networkChannel;
            // No null check is made here, so subscribers may receive a null UserData.
            UserData = userData;
        }

        /// <summary>
        /// 发生事件的网络频道。
        /// </summary>
        public INetworkChannel NetworkChannel
        {
            get;
            private set;
        }

        /// <summary>
        /// 用户自定义数据。
        /// </summary>
        public object UserData
        {
            get;
            private set;
        }
    }
}
