/*
 * Drives one file loader task through a helper and reports through four callback fields. Start
 * records the task, raises the start callback and asks the helper to load. Each Update polls the
 * helper and ends the task as success, failure or timeout, and every outcome sets the task's Done
 * flag. The helper's progress event is forwarded as the update callback, and Reset clears the
 * helper, task and wait time.
 */
using System;

namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件加载代理。Runs one task through its helper; the task fails when its file cannot be read
    /// or written, or when it is not finished within the task's timeout (0: no limit).
    /// </summary>
    internal sealed class FileLoaderAgent : ITaskAgent<FileLoaderTask>
    {
        private readonly IFileLoaderAgentHelper m_Helper;
        private FileLoaderTask m_Task;
        private float m_WaitTime;

        /// <summary>
        /// 开始、更新（已读写长度）、成功（文件数据）与失败（错误信息）回调。
        /// </summary>
        public GameFrameworkAction<FileLoaderAgent> FileLoaderAgentStart;
        public GameFrameworkAction<FileLoaderAgent, int> FileLoaderAgentUpdate;
        public GameFrameworkAction<FileLoaderAgent, byte[]> FileLoaderAgentSuccess;
        public GameFrameworkAction<FileLoaderAgent, string> FileLoaderAgentFailure;

        /// <summary>
        /// 初始化文件加载代理的新实例。
        /// </summary>
        /// <param name="helper">文件加载代理辅助器。</param>
        public FileLoaderAgent(IFileLoaderAgentHelper helper)
        {
            m_Helper = helper;
            // Progress from the helper is forwarded with the length read or written so far.
            // Shutdown removes this subscription.
            m_Helper.FileLoaderAgentHelperUpdate += OnFileLoaderAgentHelperUpdate;
        }

        /// <summary>
        /// 获取文件加载任务。
        /// </summary>
        public FileLoaderTask Task => m_Task;

        /// <summary>
        /// 开始处理文件加载任务。
        /// </summary>
        /// <param name="task">要处理的文件加载任务。</param>
        public void Start(FileLoaderTask task)
        {
            m_Task = task;
            m_WaitTime = 0f;
            // The start callback fires before loading begins; if Load throws, the task fails at
            // once with the exception message.
            FileLoaderAgentStart?.Invoke(this);
            try
            {
                m_Helper.Load(task);
            }
            catch (Exception exception)
            {
                Fail(exception.Message);
            }
        }

        /// <summary>
        /// 文件加载代理轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        public void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Wait time uses real rather than logical seconds. With a timeout of 5 and 1-second
            // updates, m_WaitTime reaches 5 on the fifth Update and the task fails then unless the
            // helper has finished.
            m_WaitTime += realElapseSeconds;
            bool done;
            try
            {
                done = m_Helper.Update();
            }
            catch (Exception exception)
            {
                Fail(exception.Message);
                return;
            }

            // Success is checked before the timeout, so a helper that finishes on the deadline
            // update still succeeds.
            if (done)
            {
                m_Task.Done = true;
                FileLoaderAgentSuccess?.Invoke(this, m_Helper.GetBytes());
            }
            else if (m_Task.Timeout > 0f && m_WaitTime >= m_Task.Timeout)
            {
                Fail("Timeout");
            }
        }

        /// <summary>
        /// 停止正在处理的任务并重置文件加载代理。
        /// </summary>
        public void Reset()
        {
            m_Helper.Reset();
            m_Task = null;
            m_WaitTime = 0f;
        }

        /// <summary>
        /// 关闭并清理文件加载代理。
        /// </summary>
        public void Shutdown()
        {
            Reset();
            m_Helper.FileLoaderAgentHelperUpdate -= OnFileLoaderAgentHelperUpdate;
        }

        private void Fail(string errorMessage)
        {
            // Failure marks the task Done just as success does, so its owner sees it finished
            // either way.
            m_Task.Done = true;
            FileLoaderAgentFailure?.Invoke(this, errorMessage);
        }

        private void OnFileLoaderAgentHelperUpdate(object sender, FileLoaderAgentHelperUpdateEventArgs e)
        {
            FileLoaderAgentUpdate?.Invoke(this, e.Length);
        }
    }
}
