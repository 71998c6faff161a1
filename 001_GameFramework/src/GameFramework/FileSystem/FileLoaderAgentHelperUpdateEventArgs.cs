using GameFramework.Event;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件加载代理辅助器更新事件。
    /// </summary>
    public sealed class FileLoaderAgentHelperUpdateEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取或设置事件编号。
        /// </summary>
        public static readonly int EventId = typeof(FileLoaderAgentHelperUpdateEventArgs).GetHashCode();

        private readonly byte[] m_Bytes;

        /// <summary>
        /// 初始化文件加载代理辅助器更新事件的新实例。
        /// </summary>
        /// <param name="length">加载数据的长度。</param>
        /// <param name="bytes">加载数据的数据。</param>
        public FileLoaderAgentHelperUpdateEventArgs(int length, byte[] bytes)
        {
            Length = length;
            m_Bytes = bytes;
        }

        /// <summary>
        /// 获取事件类型编号。
        /// </summary>
        public override int Id => typeof(FileLoaderAgentHelperUpdateEventArgs).GetHashCode();

        /// <summary>
        /// 获取加载数据的长度。
        /// </summary>
        public int Length { get; private set; }

        /// <summary>
        /// 获取加载数据的数据。
        /// </summary>
        public byte[] GetBytes()
        {
            return m_Bytes;
        }
    }
}
