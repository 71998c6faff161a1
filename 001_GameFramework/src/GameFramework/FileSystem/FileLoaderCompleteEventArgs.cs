using GameFramework.Event;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件加载成功事件。
    /// </summary>
    public sealed class FileLoaderCompleteEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取或设置事件编号。
        /// </summary>
        public static readonly int EventId = typeof(FileLoaderCompleteEventArgs).GetHashCode();

        /// <summary>
        /// 初始化文件加载成功事件的新实例。
        /// </summary>
        public FileLoaderCompleteEventArgs(int serialId, string filePath, byte[] fileData, object userData)
        {
            SerialId = serialId;
            FilePath = filePath;
            FileData = fileData;
            UserData = userData;
        }

        /// <summary>
        /// 获取事件类型编号。
        /// </summary>
        public override int Id => typeof(FileLoaderCompleteEventArgs).GetHashCode();

        /// <summary>
        /// 加载序列号。
        /// </summary>
        public int SerialId { get; private set; }

        /// <summary>
        /// 文件路径。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 文件数据。
        /// </summary>
        public byte[] FileData { get; private set; }

        /// <summary>
        /// 用户自定义数据。
        /// </summary>
        public object UserData { get; private set; }
    }
}
