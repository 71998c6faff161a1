using GameFramework.Event;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 加载文件失败事件。
    /// </summary>
    public sealed class FileLoaderErrorEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取或设置事件编号。
        /// </summary>
        public static readonly int EventId = typeof(FileLoaderErrorEventArgs).GetHashCode();

        /// <summary>
        /// 初始化文件加载失败事件的新实例。
        /// </summary>
        public FileLoaderErrorEventArgs(int serialId, string filePath, string errorMessage, object userData)
        {
            SerialId = serialId;
            FilePath = filePath;
            UserData = userData;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// 获取事件类型编号。
        /// </summary>
        public override int Id => typeof(FileLoaderErrorEventArgs).GetHashCode();

        /// <summary>
        /// 加载序列号。
        /// </summary>
        public int SerialId { get; private set; }

        /// <summary>
        /// 文件路径。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 获取错误信息。
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// 用户自定义数据。
        /// </summary>
        public object UserData { get; private set; }
    }
}
