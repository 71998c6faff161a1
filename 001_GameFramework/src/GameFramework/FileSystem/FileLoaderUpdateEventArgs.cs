using GameFramework.Event;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 加载文件更新事件。
    /// </summary>
    public sealed class FileLoaderUpdateEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取或设置事件编号。
        /// </summary>
        public static readonly int EventId = typeof(FileLoaderUpdateEventArgs).GetHashCode();

        /// <summary>
        /// 初始化文件加载更新事件的新实例。
        /// </summary>
        public FileLoaderUpdateEventArgs(int serialId, string filePath, int currentLength, object userData)
        {
            SerialId = serialId;
            FilePath = filePath;
            CurrentLength = currentLength;
            UserData = userData;
        }

        /// <summary>
        /// 获取事件类型编号。
        /// </summary>
        public override int Id => typeof(FileLoaderUpdateEventArgs).GetHashCode();

        /// <summary>
        /// 序列编号。
        /// </summary>
        public int SerialId { get; private set; }

        /// <summary>
        /// 文件路径。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 获取加载大小。
        /// </summary>
        public int CurrentLength { get; private set; }

        /// <summary>
        /// 用户自定义数据。
        /// </summary>
        public object UserData { get; private set; }
    }
}
