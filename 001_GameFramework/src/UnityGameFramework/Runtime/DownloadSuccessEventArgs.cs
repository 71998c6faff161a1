/*
 * Re-raises the framework's inner download success event as a game event. The constructor copies
 * the serial id, path, URI, current length and user data. All setters are private, so these values
 * stay fixed afterwards. EventId comes from the type's hash code, so every instance shares it, and
 * Id returns that shared number so handlers subscribe by it.
 */
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 下载成功事件。
    /// </summary>
    public sealed class DownloadSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 下载成功事件编号。
        /// </summary>
        public static readonly int EventId = typeof(DownloadSuccessEventArgs).GetHashCode();

        /// <summary>
        /// 初始化下载成功事件的新实例。
        /// </summary>
        /// <param name="e">内部事件。</param>
        public DownloadSuccessEventArgs(GameFramework.Download.DownloadSuccessEventArgs e)
        {
            SerialId = e.SerialId;
            DownloadPath = e.DownloadPath;
            DownloadUri = e.DownloadUri;
            // The length reported by the inner event at success, copied as an int.
            CurrentLength = e.CurrentLength;
            // Only the reference is copied, so handlers see the same user data object that the
            // download was given.
            UserData = e.UserData;
        }

        /// <summary>
        /// 获取下载成功事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // The same static number for every instance, used to match handlers to this event
                // type.
                return EventId;
            }
        }

        /// <summary>
        /// 获取下载任务的序列编号。
        /// </summary>
        public int SerialId
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取下载后存放路径。
        /// </summary>
        public string DownloadPath
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取下载地址。
        /// </summary>
        public string DownloadUri
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取当前大小。
        /// </summary>
        public int CurrentLength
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
