using System;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件系统管理器接口。
    /// </summary>
    public interface IFileSystemManager
    {
        /// <summary>
        /// 获取加载代理总数量。
        /// </summary>
        int TotalAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取可用加载代理数量。
        /// </summary>
        int FreeAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取工作中加载代理数量。
        /// </summary>
        int WorkingAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取等待加载任务数量。
        /// </summary>
        int WaitingTaskCount
        {
            get;
        }

        /// <summary>
        /// 获取或设置文件系统读取数据超时时长，以秒为单位。
        /// </summary>
        float Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// 开始加载文件事件。
        /// </summary>
        event EventHandler<FileLoaderStartEventArgs> FileLoaderStartEventHandler;

        /// <summary>
        /// 文件加载更新事件。
        /// </summary>
        event EventHandler<FileLoaderUpdateEventArgs> FileLoaderUpdateEventHandler;

        /// <summary>
        /// 文件加载成功事件。
        /// </summary>
        event EventHandler<FileLoaderCompleteEventArgs> FileLoaderSuccessEventHandler;

        /// <summary>
        /// 加载文件失败事件。
        /// </summary>
        event EventHandler<FileLoaderErrorEventArgs> FileLoaderFailureEventHandler;

        /// <summary>
        /// 增加文件加载代理辅助器。
        /// </summary>
        /// <param name="fileLoaderAgentHelper">要增加的文件加载代理辅助器。</param>
        void AddFileLoaderAgentHelper(IFileLoaderAgentHelper fileLoaderAgentHelper);

        /// <summary>
        /// 从持久化数据路径读取文件，超时时长取自 <see cref="Timeout" />。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <returns>加载任务的序列编号。</returns>
        int Read(string filePath);

        /// <summary>
        /// 从持久化数据路径读取文件，超时时长取自 <see cref="Timeout" />。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>加载任务的序列编号。</returns>
        int Read(string filePath, object userData);

        /// <summary>
        /// 读取文件，以指定文件来源、超时时长及用户自定义数据。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="source">文件来源。</param>
        /// <param name="timeOut">超时时长，以秒为单位。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>加载任务的序列编号。</returns>
        int Read(string filePath, FileSource source, float timeOut, object userData);

        /// <summary>
        /// 向持久化数据路径写入文件，超时时长取自 <see cref="Timeout" />。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="fileData">要写入的数据。</param>
        /// <returns>加载任务的序列编号。</returns>
        int Write(string filePath, byte[] fileData);

        /// <summary>
        /// 向持久化数据路径写入文件，超时时长取自 <see cref="Timeout" />。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="fileData">要写入的数据。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>加载任务的序列编号。</returns>
        int Write(string filePath, byte[] fileData, object userData);

        /// <summary>
        /// 写入文件，以指定文件来源、超时时长及用户自定义数据。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="fileData">要写入的数据。</param>
        /// <param name="source">文件来源。</param>
        /// <param name="timeOut">超时时长，以秒为单位。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>加载任务的序列编号。</returns>
        int Write(string filePath, byte[] fileData, FileSource source, float timeOut, object userData);

        /// <summary>
        /// 移除并停止所有加载。
        /// </summary>
        void RemoveAllFileLoader();
    }
}
