/*
 * Queues downloads and runs at most three at once as HttpClient byte-array requests. AddDownload
 * enqueues a task with a new serial and starts it if a slot is free. Update, polled by the
 * framework entry, collects finished requests, writes the bytes to disk and raises DownloadSuccess
 * or DownloadFailure. It then refills the free slots from the queue. Both events are raised on the
 * thread that calls Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace GameFramework.Download
{
    /// <summary>
    /// 下载管理器。Each agent fetches one URI over HTTP in the background; the module's update writes
    /// finished downloads to their paths and raises the success or failure event.
    /// </summary>
    internal sealed class DownloadManager : GameFrameworkModule, IDownloadManager
    {
        /// <summary>
        /// Caps concurrent requests; FreeAgentCount is this minus the working tasks, so two running
        /// tasks give 1.
        /// </summary>
        private const int AgentCount = 3;
        private static readonly HttpClient s_HttpClient = new HttpClient();

        private readonly Queue<DownloadTask> m_WaitingTasks = new Queue<DownloadTask>();
        private readonly List<DownloadTask> m_WorkingTasks = new List<DownloadTask>();
        private int m_Serial = 0;

        public int FreeAgentCount
        {
            get
            {
                return AgentCount - m_WorkingTasks.Count;
            }
        }

        public event EventHandler<DownloadSuccessEventArgs> DownloadSuccess;

        public event EventHandler<DownloadFailureEventArgs> DownloadFailure;

        public int AddDownload(string downloadPath, string downloadUri, object userData)
        {
            if (string.IsNullOrEmpty(downloadPath))
            {
                throw new GameFrameworkException("Download path is invalid.");
            }

            if (string.IsNullOrEmpty(downloadUri))
            {
                throw new GameFrameworkException("Download uri is invalid.");
            }

            // Serials start at 1: the pre-increment turns the initial 0 into 1 for the first task,
            // 2 for the second, and so on.
            DownloadTask task = new DownloadTask(++m_Serial, downloadPath, downloadUri, userData);
            m_WaitingTasks.Enqueue(task);
            // A task begins at once when a slot is free, without waiting for the next Update.
            StartWaitingTasks();
            return task.SerialId;
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Iterates over a copy because finished tasks are removed from m_WorkingTasks inside
            // the loop.
            foreach (DownloadTask task in m_WorkingTasks.ToArray())
            {
                if (!task.Downloading.IsCompleted)
                {
                    continue;
                }

                m_WorkingTasks.Remove(task);
                if (task.Downloading.IsCompletedSuccessfully)
                {
                    // The directory is created first so WriteAllBytes does not fail on a missing
                    // folder. CurrentLength in the event is the byte count written.
                    Directory.CreateDirectory(Path.GetDirectoryName(task.DownloadPath));
                    File.WriteAllBytes(task.DownloadPath, task.Downloading.Result);
                    DownloadSuccess?.Invoke(this, new DownloadSuccessEventArgs(task.SerialId, task.DownloadPath, task.DownloadUri, task.Downloading.Result.Length, task.UserData));
                }
                else
                {
                    // The reported message comes from the innermost exception of the faulted
                    // request.
                    DownloadFailure?.Invoke(this, new DownloadFailureEventArgs(task.SerialId, task.DownloadPath, task.DownloadUri, task.Downloading.Exception.GetBaseException().Message, task.UserData));
                }
            }

            // Refills the slots freed above, keeping at most AgentCount requests running.
            StartWaitingTasks();
        }

        internal override void Shutdown()
        {
            // Both lists are dropped, so requests still in flight are no longer tracked and raise
            // no event.
            m_WaitingTasks.Clear();
            m_WorkingTasks.Clear();
        }

        private void StartWaitingTasks()
        {
            while (m_WorkingTasks.Count < AgentCount && m_WaitingTasks.Count > 0)
            {
                DownloadTask task = m_WaitingTasks.Dequeue();
                task.Downloading = s_HttpClient.GetByteArrayAsync(task.DownloadUri);
                m_WorkingTasks.Add(task);
            }
        }

        /// <summary>
        /// 下载任务。
        /// </summary>
        private sealed class DownloadTask
        {
            public DownloadTask(int serialId, string downloadPath, string downloadUri, object userData)
            {
                SerialId = serialId;
                DownloadPath = downloadPath;
                DownloadUri = downloadUri;
                UserData = userData;
            }

            public int SerialId { get; private set; }

            public string DownloadPath { get; private set; }

            public string DownloadUri { get; private set; }

            public object UserData { get; private set; }

            public Task<byte[]> Downloading { get; set; }
        }
    }
}
