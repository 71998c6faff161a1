/*
 * Carries the failing channel together with a NetworkErrorCode and a message string. All three are
 * set only by the constructor and have private setters, so every subscriber sees the same values.
 */
using GameFramework.Event;

namespace GameFramework.Network
{
    /// <summary>
    /// 网络错误事件。
    /// </summary>
    public sealed class NetworkErrorEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化网络错误事件的新实例。
        /// </summary>
        /// <param name="networkChannel">发生事件的网络频道。</param>
        /// <param name="errorCode">错误码。</param>
        /// <param name="errorMessage">错误信息。</param>
        public NetworkErrorEventArgs(INetworkChannel networkChannel, NetworkErrorCode errorCode, string errorMessage)
        {
            NetworkChannel = networkChannel;
            ErrorCode = errorCode;
            // ErrorMessage is stored unchanged; nothing here checks it for null or empty.
            ErrorMessage = errorMessage;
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
        /// 错误码。
        /// </summary>
        public NetworkErrorCode ErrorCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string ErrorMessage
        {
            get;
            private set;
        }
    }
}
