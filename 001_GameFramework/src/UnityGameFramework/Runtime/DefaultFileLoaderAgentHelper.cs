/*
 * Moves a whole file between disk and memory in blocks, one per Update call. Load opens the stream
 * and picks the buffer: a new array the size of the file for reads, or the task's own data for
 * writes. Each Update then advances m_Length, raises the update event with the running count, and
 * closes the stream once the whole buffer has been handled. Load must come before Update. The
 * stream, buffer and offset are shared fields, so one helper serves one task at a time.
 */
using GameFramework.FileSystem;
using System;
using System.IO;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 默认文件加载代理辅助器。Reads or writes the task's file one block per update.
    /// </summary>
    public class DefaultFileLoaderAgentHelper : IFileLoaderAgentHelper
    {
        /// <summary>
        /// 1,048,576 bytes; a 2.5 MiB file takes three Updates: 1 MiB, 1 MiB, then 0.5 MiB.
        /// </summary>
        private const int BlockSize = 1024 * 1024;

        private FileStream m_FileStream = null;
        private FileHandle m_Handle = FileHandle.Read;
        private byte[] m_Bytes = null;
        private int m_Length = 0;

        /// <summary>
        /// 文件加载代理辅助器更新事件，每读写一段数据抛出一次。
        /// </summary>
        public event EventHandler<FileLoaderAgentHelperUpdateEventArgs> FileLoaderAgentHelperUpdate;

        /// <summary>
        /// 打开任务的文件以读取或写入，打开失败时抛出异常。
        /// </summary>
        /// <param name="task">文件加载任务。</param>
        public void Load(FileLoaderTask task)
        {
            m_Handle = task.Handle;
            // The offset is reset so each task starts at the beginning of its buffer.
            m_Length = 0;
            if (m_Handle == FileHandle.Read)
            {
                m_FileStream = File.OpenRead(task.FilePath);
                m_Bytes = new byte[m_FileStream.Length];
            }
            else
            {
                m_Bytes = task.Data;
                m_FileStream = File.Create(task.FilePath);
            }
        }

        /// <summary>
        /// 读取或写入下一段数据，失败时抛出异常。
        /// </summary>
        /// <returns>是否已读写完整个文件。</returns>
        public bool Update()
        {
            // The bytes left, capped at one block.
            int count = Math.Min(BlockSize, m_Bytes.Length - m_Length);
            if (m_Handle == FileHandle.Read)
            {
                // Read may return fewer bytes than requested, so count takes the number actually
                // read before the offset moves.
                count = m_FileStream.Read(m_Bytes, m_Length, count);
            }
            else
            {
                m_FileStream.Write(m_Bytes, m_Length, count);
            }

            m_Length += count;
            FileLoaderAgentHelperUpdate?.Invoke(this, new FileLoaderAgentHelperUpdateEventArgs(m_Length, m_Bytes));
            // For an empty file, or empty data, count is 0 and the first Update returns true.
            if (m_Length < m_Bytes.Length)
            {
                return false;
            }

            // Only the stream is closed; m_Bytes is kept, so GetBytes still returns the data after
            // completion.
            Reset();
            return true;
        }

        /// <summary>
        /// 获取读取或写入的文件数据。
        /// </summary>
        /// <returns>文件数据。</returns>
        public byte[] GetBytes()
        {
            return m_Bytes;
        }

        /// <summary>
        /// 关闭文件并重置文件加载代理辅助器。
        /// </summary>
        public void Reset()
        {
            if (m_FileStream != null)
            {
                m_FileStream.Dispose();
                m_FileStream = null;
            }
        }
    }
}
