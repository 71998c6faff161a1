using GameFramework.Event;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 开始加载文件事件。
    /// </summary>
    public sealed class FileLoaderStartEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取或设置事件编号。
        /// </summary>
        public static readonly int EventId = typeof(FileLoaderStartEventArgs).GetHashCode();

        /// <summary>
        /// 初始化文件加载开始事件的新实例。
        /// </summary>
        public FileLoaderStartEventArgs(int serialId, string filePath, object userData)
        {
            SerialId = serialId;
            FilePath = filePath;
            UserData = userData;
        }

        /// <summary>
        /// 获取事件类型编号。
        /// </summary>
        public override int Id => typeof(FileLoaderStartEventArgs).GetHashCode();

        /// <summary>
        /// 序列编号。
        /// </summary>
        public int SerialId { get; private set; }

        /// <summary>
        /// 文件路径。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 用户自定义数据。
        /// </summary>
        public object UserData { get; private set; }
    }
}
