using System;
using System.Collections.Generic;
using System.IO;

namespace GameFramework.Resource
{
    /// <summary>
    /// 资源管理器。Load tasks wait for one of the load agents; an agent reads the asset's resource file
    /// in one update, and the next update decodes it through the engine and calls back. Loaded assets
    /// are kept by name and counted while in use.
    /// </summary>
    internal sealed partial class ResourceManager : GameFrameworkModule, IResourceManager
    {
        private const int LoadAgentCount = 3;

        private readonly LinkedList<LoadAssetTask> m_WaitingTasks = new LinkedList<LoadAssetTask>();
        private readonly List<LoadAssetTask> m_WorkingTasks = new List<LoadAssetTask>();
        private readonly Dictionary<string, AssetObject> m_AssetObjects = new Dictionary<string, AssetObject>();
        private string m_ReadOnlyPath;

        internal override int Priority
        {
            get
            {
                return 70;
            }
        }

        public string ReadOnlyPath
        {
            get
            {
                return m_ReadOnlyPath;
            }
        }

        public int LoadTotalAgentCount
        {
            get
            {
                return LoadAgentCount;
            }
        }

        public int LoadFreeAgentCount
        {
            get
            {
                return LoadAgentCount - m_WorkingTasks.Count;
            }
        }

        public int LoadWorkingAgentCount
        {
            get
            {
                return m_WorkingTasks.Count;
            }
        }

        public int LoadWaitingTaskCount
        {
            get
            {
                return m_WaitingTasks.Count;
            }
        }

        public void SetReadOnlyPath(string readOnlyPath)
        {
            if (string.IsNullOrEmpty(readOnlyPath))
            {
                throw new GameFrameworkException("Read-only path is invalid.");
            }

            m_ReadOnlyPath = readOnlyPath;
        }

        public void LoadAsset(string assetName, LoadAssetCallbacks loadAssetCallbacks, object userData)
        {
            if (string.IsNullOrEmpty(assetName))
            {
                throw new GameFrameworkException("Asset name is invalid.");
            }

            if (loadAssetCallbacks == null)
            {
                throw new GameFrameworkException("Load asset callbacks is invalid.");
            }

            m_WaitingTasks.AddLast(new LoadAssetTask(assetName, loadAssetCallbacks, userData));
        }

        public void UnloadAsset(object asset)
        {
            if (asset == null)
            {
                throw new GameFrameworkException("Asset is invalid.");
            }

            foreach (AssetObject assetObject in m_AssetObjects.Values)
            {
                if (ReferenceEquals(assetObject.Asset, asset))
                {
                    assetObject.SpawnCount = Math.Max(assetObject.SpawnCount - 1, 0);
                    assetObject.LastUseTime = DateTime.UtcNow;
                    return;
                }
            }

            throw new GameFrameworkException(string.Format("Can not find asset '{0}'.", asset));
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (LoadAssetTask task in m_WorkingTasks.ToArray())
            {
                m_WorkingTasks.Remove(task);
                FinishTask(task);
            }

            while (m_WorkingTasks.Count < LoadAgentCount && m_WaitingTasks.Count > 0)
            {
                LoadAssetTask task = m_WaitingTasks.First.Value;
                m_WaitingTasks.RemoveFirst();
                StartTask(task);
            }
        }

        internal override void Shutdown()
        {
            m_WaitingTasks.Clear();
            m_WorkingTasks.Clear();
            m_AssetObjects.Clear();
        }

        private void StartTask(LoadAssetTask task)
        {
            if (m_AssetObjects.ContainsKey(task.AssetName))
            {
                m_WorkingTasks.Add(task);
                return;
            }

            string path = m_ReadOnlyPath == null ? null : Path.Combine(m_ReadOnlyPath, task.AssetName);
            if (path == null || !File.Exists(path))
            {
                Fail(task, LoadResourceStatus.NotExist, string.Format("Can not find asset '{0}'.", task.AssetName));
                return;
            }

            try
            {
                task.Bytes = File.ReadAllBytes(path);
            }
            catch (IOException exception)
            {
                Fail(task, LoadResourceStatus.NotReady, exception.Message);
                return;
            }

            task.LoadAssetCallbacks.LoadAssetUpdateCallback?.Invoke(task.AssetName, 0f, task.UserData);
            m_WorkingTasks.Add(task);
        }

        private void FinishTask(LoadAssetTask task)
        {
            if (!m_AssetObjects.TryGetValue(task.AssetName, out AssetObject assetObject))
            {
                object asset;
                try
                {
                    asset = UnityEngine.AssetLoader.Load(task.AssetName, task.Bytes);
                }
                catch (Exception exception)
                {
                    Fail(task, LoadResourceStatus.AssetError, string.Format("Can not load asset '{0}': {1}", task.AssetName, exception.GetBaseException().Message));
                    return;
                }

                assetObject = new AssetObject(task.AssetName, asset);
                m_AssetObjects.Add(task.AssetName, assetObject);
            }

            assetObject.SpawnCount++;
            task.LoadAssetCallbacks.LoadAssetUpdateCallback?.Invoke(task.AssetName, 1f, task.UserData);
            task.LoadAssetCallbacks.LoadAssetSuccessCallback(task.AssetName, assetObject.Asset, (float)(DateTime.UtcNow - task.StartTime).TotalSeconds, task.UserData);
        }

        private static void Fail(LoadAssetTask task, LoadResourceStatus status, string errorMessage)
        {
            if (task.LoadAssetCallbacks.LoadAssetFailureCallback == null)
            {
                Log.Error(errorMessage);
                return;
            }

            task.LoadAssetCallbacks.LoadAssetFailureCallback(task.AssetName, status, errorMessage, task.UserData);
        }

        /// <summary>
        /// 加载资源任务。
        /// </summary>
        private sealed class LoadAssetTask
        {
            public LoadAssetTask(string assetName, LoadAssetCallbacks loadAssetCallbacks, object userData)
            {
                AssetName = assetName;
                LoadAssetCallbacks = loadAssetCallbacks;
                UserData = userData;
                StartTime = DateTime.UtcNow;
            }

            public string AssetName { get; private set; }

            public LoadAssetCallbacks LoadAssetCallbacks { get; private set; }

            public object UserData { get; private set; }

            public DateTime StartTime { get; private set; }

            public byte[] Bytes { get; set; }
        }

        /// <summary>
        /// 已加载的资源。
        /// </summary>
        private sealed class AssetObject
        {
            public AssetObject(string name, object asset)
            {
                Name = name;
                Asset = asset;
            }

            public string Name { get; private set; }

            public object Asset { get; private set; }

            public int SpawnCount { get; set; }

            public DateTime LastUseTime { get; set; }
        }
    }
}
