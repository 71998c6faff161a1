/*
 * Carries a channel and the custom error data for that channel's custom error event. Both are
 * assigned once in the constructor and are read-only afterwards, and CustomErrorData is kept as
 * the same reference without any checks.
 */
using GameFramework.Event;

namespace GameFramework.Network
{
    /// <summary>
    /// 网络自定义错误事件。
    /// </summary>
    public sealed class NetworkCustomErrorEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化网络自定义错误事件的新实例。
        /// </summary>
        /// <param name="networkChannel">发生事件的网络频道。</param>
        /// <param name="customErrorData">用户自定义错误数据。</param>
        public NetworkCustomErrorEventArgs(INetworkChannel networkChannel, object customErrorData)
        {
            NetworkChannel = networkChannel;
            CustomErrorData = customErrorData;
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
        /// 用户自定义错误数据。
        /// </summary>
        public object CustomErrorData
        {
            get;
            private set;
        }
    }
}
