using System;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件加载代理辅助器接口。
    /// </summary>
    public interface IFileLoaderAgentHelper
    {
        /// <summary>
        /// 文件加载代理辅助器更新事件，每读写一段数据抛出一次。
        /// </summary>
        event EventHandler<FileLoaderAgentHelperUpdateEventArgs> FileLoaderAgentHelperUpdate;

        /// <summary>
        /// 打开任务的文件以读取或写入，打开失败时抛出异常。
        /// </summary>
        /// <param name="task">文件加载任务。</param>
        void Load(FileLoaderTask task);

        /// <summary>
        /// 读取或写入下一段数据，失败时抛出异常。
        /// </summary>
        /// <returns>是否已读写完整个文件。</returns>
        bool Update();

        /// <summary>
        /// 获取读取或写入的文件数据。
        /// </summary>
        /// <returns>文件数据。</returns>
        byte[] GetBytes();

        /// <summary>
        /// 关闭文件并重置文件加载代理辅助器。
        /// </summary>
        void Reset();
    }
}
