/*
 * Represents one queued read or write request. Each task takes a serial number from a shared
 * static counter and holds the folder kind, operation kind, optional payload, timeout and caller
 * data. When asked, it resolves its path against the matching Unity data folder. The manager
 * returns the serial number to callers and copies it, with the resolved path, into the events it
 * raises.
 */
using UnityEngine;

namespace GameFramework.FileSystem
{
    public class FileLoaderTask : ITask
    {
        /// <summary>
        /// Post-incremented in the constructor, so the first task gets 0, the next 1, and so on
        /// across all instances.
        /// </summary>
        private static int s_Serial = 0;

        private readonly int m_SerialId;
        private bool m_Done;
        private readonly float m_Timeout;
        private readonly object m_UserData;
        private string m_FilePath;
        private FileSource m_FileSource;
        private FileHandle m_FileHandle;
        private byte[] m_Data;
        
        
        /// <summary>
        /// Both are read per instance when the task is built, and FilePath compares and joins
        /// against these copies.
        /// </summary>
        private string persistentDataPath = Application.persistentDataPath;
        private string streamingAssetsPath = Application.streamingAssetsPath;

        public FileLoaderTask(string filePath,FileSource source, FileHandle handle,byte[] data, float timeout, object userData)
        {
            m_SerialId = s_Serial++;
            m_Done = false;
            m_FilePath = filePath;
            m_Timeout = timeout;
            m_UserData = userData;
            m_FileSource = source;
            m_FileHandle = handle;
           
            m_Data = data;
        }

        public int SerialId
        {
            get { return m_SerialId; }
        }

        public bool Done
        {
            get { return m_Done; }
            set { m_Done = value; }
        }

        public string FilePath {

            get {
                
                // A path already under the chosen folder is returned unchanged; otherwise it is
                // treated as relative, so "save/a.dat" with Persistent becomes persistentDataPath
                // + "/save/a.dat". Any other source returns the path as given.
                if (m_FileSource == FileSource.SteamingAssets)
                {
                    if (m_FilePath.StartsWith(streamingAssetsPath))
                    return m_FilePath;
                    else
                    return streamingAssetsPath + "/" + m_FilePath;
                }else if (m_FileSource == FileSource.Persistent)
                {
                    if (m_FilePath.StartsWith(persistentDataPath))
                    return m_FilePath;
                    else
                    return persistentDataPath + "/" + m_FilePath;
                }

                return m_FilePath;
            }
        }

        public float Timeout
        {
            get { return m_Timeout; }
        }

        public object UserData
        {
            get { return m_UserData; }
        }

        public FileHandle Handle
        {
            get { return m_FileHandle; }
        }

        public byte[] Data
        {
            get { return m_Data; }
        }
    }
}
