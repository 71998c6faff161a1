using System;

namespace GameFramework.Download
{
    /// <summary>
    /// 下载管理器接口。
    /// </summary>
    public interface IDownloadManager
    {
        /// <summary>
        /// 获取可用下载代理数量。
        /// </summary>
        int FreeAgentCount
        {
            get;
        }

        /// <summary>
        /// 下载成功事件。
        /// </summary>
        event EventHandler<DownloadSuccessEventArgs> DownloadSuccess;

        /// <summary>
        /// 下载失败事件。
        /// </summary>
        event EventHandler<DownloadFailureEventArgs> DownloadFailure;

        /// <summary>
        /// 增加下载任务。
        /// </summary>
        /// <param name="downloadPath">下载后存放路径。</param>
        /// <param name="downloadUri">原始下载地址。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>新增下载任务的序列编号。</returns>
        int AddDownload(string downloadPath, string downloadUri, object userData);
    }
}
