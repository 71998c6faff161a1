/*
 * Queues file reads and writes as FileLoaderTask objects in a task pool and relays the progress of
 * the agents that run them to subscribers. AddFileLoaderAgentHelper wraps each helper in a
 * FileLoaderAgent and binds its start, update, success and failure callbacks to private handlers.
 * Those handlers rebuild the data as public event args keyed by the task's serial number. Read and
 * Write only enqueue and return that serial number, which callers match against the SerialId of
 * later events. The pool only advances when Update passes the elapsed times on to it.
 */
using GameFramework.FileSystem;
using GameFramework.Event;
using System;
using UnityEngine;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件系统管理器。
    /// </summary>


    internal sealed class FileSystemManager : GameFrameworkModule, IFileSystemManager
    {
        /// <summary>
        /// Holds both the waiting tasks and the agents; the four agent-count properties read
        /// straight from it.
        /// </summary>
        private readonly TaskPool<FileLoaderTask> m_TaskPool;

        /// <summary>
        /// Backing delegates for the public events below; they stay null until something
        /// subscribes, which the On... handlers check before raising.
        /// </summary>
        private EventHandler<FileLoaderStartEventArgs> m_FileLoaderStartEventHandler;
        private EventHandler<FileLoaderUpdateEventArgs> m_FileLoaderUpdateEventHandler;
        private EventHandler<FileLoaderCompleteEventArgs> m_FileLoaderSuccessEventHandler;
        private EventHandler<FileLoaderErrorEventArgs> m_FileLoaderFailureEventHandler;

        /// <summary>
        /// 初始化文件系统管理器的新实例。
        /// </summary>
        public FileSystemManager()
        {
            m_TaskPool = new TaskPool<FileLoaderTask>();
        }
        
        /// <summary>
        /// 获取文件系统管理器轮询优先级。
        /// </summary>
        internal override int Priority => 60;

        /// <summary>
        /// 获取加载代理总数量。
        /// </summary>
        public int TotalAgentCount => m_TaskPool.TotalAgentCount;

        /// <summary>
        /// 获取可用加载代理数量。
        /// </summary>
        public int FreeAgentCount => m_TaskPool.FreeAgentCount;

        /// <summary>
        /// 获取工作中加载代理数量。
        /// </summary>
        public int WorkingAgentCount => m_TaskPool.WorkingAgentCount;

        /// <summary>
        /// 获取等待加载任务数量。
        /// </summary>
        public int WaitingTaskCount => m_TaskPool.WaitingTaskCount;

        /// <summary>
        /// 获取或设置文件系统读取数据超时时长，以秒为单位。
        /// </summary>
        public float Timeout { get; set; }

        /// <summary>
        /// 开始加载文件事件。
        /// </summary>
        public event EventHandler<FileLoaderStartEventArgs> FileLoaderStartEventHandler
        {
            add => m_FileLoaderStartEventHandler += value;
            remove => m_FileLoaderStartEventHandler -= value;
        }

        /// <summary>
        /// 文件加载更新事件。
        /// </summary>
        public event EventHandler<FileLoaderUpdateEventArgs> FileLoaderUpdateEventHandler
        {
            add => m_FileLoaderUpdateEventHandler += value;
            remove => m_FileLoaderUpdateEventHandler -= value;
        }

        /// <summary>
        /// 文件加载成功事件。
        /// </summary>
        public event EventHandler<FileLoaderCompleteEventArgs> FileLoaderSuccessEventHandler
        {
            add => m_FileLoaderSuccessEventHandler += value;
            remove => m_FileLoaderSuccessEventHandler -= value;
        }

        /// <summary>
        /// 加载文件失败事件。
        /// </summary>
        public event EventHandler<FileLoaderErrorEventArgs> FileLoaderFailureEventHandler
        {
            add => m_FileLoaderFailureEventHandler += value;
            remove => m_FileLoaderFailureEventHandler -= value;
        }



        /// <summary>
        /// 增加文件加载代理辅助器。
        /// </summary>
        /// <param name="fileLoaderAgentHelper">要增加的文件加载代理辅助器。</param>
        public void AddFileLoaderAgentHelper(IFileLoaderAgentHelper fileLoaderAgentHelper)
        {
            // The four callbacks are wired before the agent joins the pool, so any task it later
            // runs reports back through this manager.
            FileLoaderAgent agent = new FileLoaderAgent(fileLoaderAgentHelper);
            agent.FileLoaderAgentStart += OnFileLoaderAgentStart;
            agent.FileLoaderAgentUpdate += OnFileLoaderAgentUpdate;
            agent.FileLoaderAgentSuccess += OnFileLoaderAgentSuccess;
            agent.FileLoaderAgentFailure += OnFileLoaderAgentFailure;

            m_TaskPool.AddAgent(agent);
        }

        /// <summary>
        /// 读取文件，以指定超时时长（单位：秒，从 <see cref="Timeout" /> 字段中获取）。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        public int Read(string filePath)
        {
            // Defaults to the persistent data folder and the current Timeout. That float is copied
            // into the task, so changing Timeout later does not affect tasks already queued.
            return Read(filePath, FileSource.Persistent, Timeout, null);
        }

        /// <summary>
        /// 读取文件，以指定超时时长（单位：秒，从 <see cref="Timeout" /> 字段中获取）及用户自定义数据。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="userData">用户自定义数据。</param>
        public int Read(string filePath, object userData)
        {
            return Read(filePath, FileSource.Persistent, Timeout, userData);
        }

        /// <summary>
        /// 读取文件，以指定文件来源、超时时长及用户自定义数据。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="source">文件来源。</param>
        /// <param name="timeOut">超时时长，以秒为单位。</param>
        /// <param name="userData">用户自定义数据。</param>
        public int Read(string filePath, FileSource source, float timeOut, object userData)
        {
            // Read tasks carry null data. The serial number is fixed in the task's constructor, so
            // it can be returned right after queuing.
            FileLoaderTask mainTask = new FileLoaderTask(filePath, source, FileHandle.Read, null, timeOut, userData);
            m_TaskPool.AddTask(mainTask);
            return mainTask.SerialId;
        }

        /// <summary>
        /// 写入文件，以指定超时时长（单位：秒，从 <see cref="Timeout" /> 字段中获取）。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="fileData">要写入的数据。</param>
        public int Write(string filePath, byte[] fileData)
        {
            // Same defaults as the short Read overloads: the persistent folder and the current
            // Timeout value.
            return Write(filePath, fileData, FileSource.Persistent, Timeout, null);
        }

        /// <summary>
        /// 写入文件，以指定超时时长（单位：秒，从 <see cref="Timeout" /> 字段中获取）及用户自定义数据。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="fileData">要写入的数据。</param>
        /// <param name="userData">用户自定义数据。</param>
        public int Write(string filePath, byte[] fileData, object userData)
        {
            return Write(filePath, fileData, FileSource.Persistent, Timeout, userData);
        }

        /// <summary>
        /// 写入文件，以指定文件来源、超时时长及用户自定义数据。
        /// </summary>
        /// <param name="filePath">文件路径。</param>
        /// <param name="fileData">要写入的数据。</param>
        /// <param name="source">文件来源。</param>
        /// <param name="timeOut">超时时长，以秒为单位。</param>
        /// <param name="userData">用户自定义数据。</param>
        public int Write(string filePath, byte[] fileData, FileSource source, float timeOut, object userData)
        {
            // The task keeps the caller's array reference as its Data rather than a copy.
            FileLoaderTask mainTask = new FileLoaderTask(filePath, source, FileHandle.Write, fileData, timeOut, userData);
            m_TaskPool.AddTask(mainTask);
            return mainTask.SerialId;
        }

        /// <summary>
        /// 文件系统管理器轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Loading progresses only through the pool's Update, and this is the only place it is
            // called, so queued tasks wait until the framework polls this module.
            m_TaskPool.Update(elapseSeconds, realElapseSeconds);
        }

        /// <summary>
        /// 关闭并清理文件系统管理器。
        /// </summary>
        internal override void Shutdown()
        {
            // Hands shutdown to the pool that holds all agents and tasks.
            m_TaskPool.Shutdown();
        }

        /// <summary>
        /// 移除并停止所有加载。
        /// </summary>
        public void RemoveAllFileLoader()
        {
            // Delegates to the pool. Tasks created afterwards continue from the static serial
            // counter rather than restarting at 0.
            m_TaskPool.RemoveAllTasks();
        }

        /// <summary>
        /// Turns the agent's start callback into the public start event, using the task's resolved
        /// path rather than the raw path given to Read or Write.
        /// </summary>
        private void OnFileLoaderAgentStart(FileLoaderAgent sender)
        {
            if (m_FileLoaderStartEventHandler != null)
            {
                m_FileLoaderStartEventHandler(this, new FileLoaderStartEventArgs(sender.Task.SerialId, sender.Task.FilePath, sender.Task.UserData));
            }
        }

        /// <summary>
        /// The agent's currentLength is passed through unchanged as CurrentLength.
        /// </summary>
        private void OnFileLoaderAgentUpdate(FileLoaderAgent sender, int currentLength)
        {
            if (m_FileLoaderUpdateEventHandler != null)
            {
                m_FileLoaderUpdateEventHandler(this, new FileLoaderUpdateEventArgs(sender.Task.SerialId, sender.Task.FilePath, currentLength, sender.Task.UserData));
            }
        }

        /// <summary>
        /// The bytes come from the agent callback, not from the task's Data, so loaded content
        /// reaches subscribers through FileData.
        /// </summary>
        private void OnFileLoaderAgentSuccess(FileLoaderAgent sender, byte[] fileData)
        {
            if (m_FileLoaderSuccessEventHandler != null)
            {
                m_FileLoaderSuccessEventHandler(this, new FileLoaderCompleteEventArgs(sender.Task.SerialId, sender.Task.FilePath, fileData, sender.Task.UserData));
            }
        }

        /// <summary>
        /// The failure is only reported as an event; nothing else is done with the task here.
        /// </summary>
        private void OnFileLoaderAgentFailure(FileLoaderAgent sender, string errorMessage)
        {
            if (m_FileLoaderFailureEventHandler != null)
            {
                m_FileLoaderFailureEventHandler(this, new FileLoaderErrorEventArgs(sender.Task.SerialId, sender.Task.FilePath, errorMessage, sender.Task.UserData));
            }
        }
    }
}
