using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 截图完成事件。
    /// </summary>
    public sealed class CaptureCompleteEventArgs : GameEventArgs
    {
        /// <summary>
        /// 截图完成事件编号。
        /// </summary>
        public static readonly int EventId = typeof(CaptureCompleteEventArgs).GetHashCode();

        /// <summary>
        /// 初始化截图完成事件的新实例。
        /// </summary>
        /// <param name="path">截图文件路径。</param>
        public CaptureCompleteEventArgs(string path)
        {
            Path = path;
        }

        /// <summary>
        /// 获取截图完成事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 获取截图文件路径。
        /// </summary>
        public string Path
        {
            get;
            private set;
        }
    }
}
