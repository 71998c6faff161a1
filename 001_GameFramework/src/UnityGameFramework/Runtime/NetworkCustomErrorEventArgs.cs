/*
 * Wraps the framework's custom network error event for the runtime event system. The constructor
 * takes the channel and the error data from the inner event. Id returns the type-hash EventId that
 * handlers subscribe under.
 */
using GameFramework.Event;
using GameFramework.Network;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 用户自定义网络错误事件。
    /// </summary>
    public sealed class NetworkCustomErrorEventArgs : GameEventArgs
    {
        /// <summary>
        /// 用户自定义网络错误事件编号。
        /// </summary>
        public static readonly int EventId = typeof(NetworkCustomErrorEventArgs).GetHashCode();

        /// <summary>
        /// 初始化用户自定义网络错误事件的新实例。
        /// </summary>
        /// <param name="e">内部事件。</param>
        public NetworkCustomErrorEventArgs(GameFramework.Network.NetworkCustomErrorEventArgs e)
        {
            NetworkChannel = e.NetworkChannel;
            // CustomErrorData is passed on as the same object reference, so its type is whatever
            // the inner event carried.
            CustomErrorData = e.CustomErrorData;
        }

        /// <summary>
        /// 获取用户自定义网络错误事件编号。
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
        /// 获取用户自定义错误数据。
        /// </summary>
        public object CustomErrorData
        {
            get;
            private set;
        }
    }
}
