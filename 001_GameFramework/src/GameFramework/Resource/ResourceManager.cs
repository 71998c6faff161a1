/*
 * Queues asset load requests and completes them during the module update, at most three at a time,
 * by reading resource files from the read-only or read-write path and decoding them into assets.
 * SetObjectPoolManager has to run before any pool setting or load, and the resource mode can be
 * set only once. LoadAsset only queues a task. Each Update finishes the tasks promoted on the
 * previous update, then promotes waiting tasks in request order. Every load shares both pools: an
 * asset entry keeps its resource bytes and dependency assets spawned until the asset pool releases
 * it, so UnloadAsset and UnloadUnusedAssets drive all freeing.
 */
using GameFramework.Download;
using GameFramework.ObjectPool;
using System;
using System.Collections.Generic;
using System.IO;

namespace GameFramework.Resource
{
    /// <summary>
    /// 资源管理器。Load tasks wait for one of the load agents and are loaded by the next update: the
    /// asset's dependencies first, then its resource file is read (and decrypted), decoded through the
    /// engine and handed to the callbacks. Loaded assets and resource files stay in two multi-spawn object
    /// pools while in use and are released when unused by the pools' settings. Without a resource mode
    /// (editor resource mode) an asset name is the path of its file under the read-only path.
    /// </summary>
    internal sealed partial class ResourceManager : GameFrameworkModule, IResourceManager
    {
        /// <summary>
        /// Upper bound on m_WorkingTasks. Update's promotion loop never moves more tasks than this
        /// into work.
        /// </summary>
        private const int LoadAgentCount = 3;

        /// <summary>
        /// Requests queued by LoadAsset, in arrival order. Update promotes them from the front.
        /// </summary>
        private readonly LinkedList<LoadAssetTask> m_WaitingTasks = new LinkedList<LoadAssetTask>();
        /// <summary>
        /// Tasks promoted in the last Update. The next Update loads each of them synchronously and
        /// removes it.
        /// </summary>
        private readonly List<LoadAssetTask> m_WorkingTasks = new List<LoadAssetTask>();
        /// <summary>
        /// Null until SetObjectPoolManager runs, so the asset pool properties and every load fail
        /// with a NullReferenceException before that call.
        /// </summary>
        private IObjectPool<ObjectBase> m_AssetPool = null;
        /// <summary>
        /// Holds the byte arrays of resource files, keyed by the resource full name or, with no
        /// resource mode, by the asset name.
        /// </summary>
        private IObjectPool<ObjectBase> m_ResourcePool = null;
        private string m_ReadOnlyPath = null;
        private string m_ReadWritePath = null;
        private ResourceMode m_ResourceMode = ResourceMode.Unspecified;
        private string m_CurrentVariant = null;
        private DecryptResourceCallback m_DecryptResourceCallback = null;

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

        public string ReadWritePath
        {
            get
            {
                return m_ReadWritePath;
            }
        }

        public ResourceMode ResourceMode
        {
            get
            {
                return m_ResourceMode;
            }
        }

        public string CurrentVariant
        {
            get
            {
                return m_CurrentVariant;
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
                // Never negative, because promotion stops at LoadAgentCount. For example, two
                // working tasks leave 3 - 2 = 1 free agent.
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

        public float AssetAutoReleaseInterval
        {
            get
            {
                return m_AssetPool.AutoReleaseInterval;
            }
            set
            {
                m_AssetPool.AutoReleaseInterval = value;
            }
        }

        public int AssetCapacity
        {
            get
            {
                return m_AssetPool.Capacity;
            }
            set
            {
                m_AssetPool.Capacity = value;
            }
        }

        public float AssetExpireTime
        {
            get
            {
                return m_AssetPool.ExpireTime;
            }
            set
            {
                m_AssetPool.ExpireTime = value;
            }
        }

        public int AssetPriority
        {
            get
            {
                return m_AssetPool.Priority;
            }
            set
            {
                m_AssetPool.Priority = value;
            }
        }

        public float ResourceAutoReleaseInterval
        {
            get
            {
                return m_ResourcePool.AutoReleaseInterval;
            }
            set
            {
                m_ResourcePool.AutoReleaseInterval = value;
            }
        }

        public int ResourceCapacity
        {
            get
            {
                return m_ResourcePool.Capacity;
            }
            set
            {
                m_ResourcePool.Capacity = value;
            }
        }

        public float ResourceExpireTime
        {
            get
            {
                return m_ResourcePool.ExpireTime;
            }
            set
            {
                m_ResourcePool.ExpireTime = value;
            }
        }

        public int ResourcePriority
        {
            get
            {
                return m_ResourcePool.Priority;
            }
            set
            {
                m_ResourcePool.Priority = value;
            }
        }

        public void SetObjectPoolManager(IObjectPoolManager objectPoolManager)
        {
            if (objectPoolManager == null)
            {
                throw new GameFrameworkException("Object pool manager is invalid.");
            }

            m_AssetPool = objectPoolManager.CreateMultiSpawnObjectPool<ObjectBase>("Asset Pool");
            m_ResourcePool = objectPoolManager.CreateMultiSpawnObjectPool<ObjectBase>("Resource Pool");
        }

        public void SetReadOnlyPath(string readOnlyPath)
        {
            if (string.IsNullOrEmpty(readOnlyPath))
            {
                throw new GameFrameworkException("Read-only path is invalid.");
            }

            m_ReadOnlyPath = readOnlyPath;
        }

        public void SetReadWritePath(string readWritePath)
        {
            if (string.IsNullOrEmpty(readWritePath))
            {
                throw new GameFrameworkException("Read-write path is invalid.");
            }

            m_ReadWritePath = readWritePath;
        }

        public void SetResourceMode(ResourceMode resourceMode)
        {
            if (resourceMode == ResourceMode.Unspecified)
            {
                throw new GameFrameworkException("Resource mode is invalid.");
            }

            // The mode may be set once; repeating the same mode is accepted. Any other mode after
            // the first throws.
            if (m_ResourceMode != ResourceMode.Unspecified && m_ResourceMode != resourceMode)
            {
                throw new GameFrameworkException("You can not change resource mode at this time.");
            }

            m_ResourceMode = resourceMode;
        }

        public void SetCurrentVariant(string currentVariant)
        {
            // An empty string is stored as null, so null and "" both mean no variant.
            m_CurrentVariant = string.IsNullOrEmpty(currentVariant) ? null : currentVariant;
        }

        public void SetDecryptResourceCallback(DecryptResourceCallback decryptResourceCallback)
        {
            m_DecryptResourceCallback = decryptResourceCallback;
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

            // The task's StartTime is taken here, so the duration reported on success includes the
            // time spent waiting for an agent.
            m_WaitingTasks.AddLast(new LoadAssetTask(assetName, loadAssetCallbacks, userData));
        }

        public void UnloadAsset(object asset)
        {
            if (asset == null)
            {
                throw new GameFrameworkException("Asset is invalid.");
            }

            // The asset pool drops one spawn of this asset. Each successful load, including one
            // served from the pool, needs one matching UnloadAsset.
            m_AssetPool.Unspawn(asset);
        }

        public void UnloadUnusedAssets()
        {
            // The pool with the higher Priority is released first, and a tie puts the asset pool
            // first. When the asset pool goes first, the release actions of its assets unspawn
            // their resource bytes and dependencies before the resource pool's pass.
            foreach (IObjectPool<ObjectBase> pool in m_AssetPool.Priority >= m_ResourcePool.Priority ? new[] { m_AssetPool, m_ResourcePool } : new[] { m_ResourcePool, m_AssetPool })
            {
                pool.ReleaseAllUnused();
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Iterates a copy because each task is removed from the list inside the loop.
            foreach (LoadAssetTask task in m_WorkingTasks.ToArray())
            {
                // The task is removed before loading, so both success and failure take it out of
                // work, and a task is never retried.
                m_WorkingTasks.Remove(task);
                object asset = LoadAssetNow(task.AssetName, task, out LoadResourceStatus status, out string errorMessage);
                if (asset == null)
                {
                    Fail(task, status, errorMessage);
                    continue;
                }

                // The progress callback is optional and is reported as complete (1) just before
                // success.
                task.LoadAssetCallbacks.LoadAssetUpdateCallback?.Invoke(task.AssetName, 1f, task.UserData);
                // Elapsed seconds run from the LoadAsset call to now in UTC, so they cover both
                // waiting and loading.
                task.LoadAssetCallbacks.LoadAssetSuccessCallback(task.AssetName, asset, (float)(DateTime.UtcNow - task.StartTime).TotalSeconds, task.UserData);
            }

            // Tasks promoted here are loaded only on the next Update, after they report progress
            // 0.
            while (m_WorkingTasks.Count < LoadAgentCount && m_WaitingTasks.Count > 0)
            {
                LoadAssetTask task = m_WaitingTasks.First.Value;
                m_WaitingTasks.RemoveFirst();
                m_WorkingTasks.Add(task);
                task.LoadAssetCallbacks.LoadAssetUpdateCallback?.Invoke(task.AssetName, 0f, task.UserData);
            }

            StartUpdates();
        }

        internal override void Shutdown()
        {
            // Queued and working tasks are dropped without any success or failure callback.
            m_WaitingTasks.Clear();
            m_WorkingTasks.Clear();
            SetDownloadManager(null);
        }

        /// <summary>
        /// Loads an asset now, from the asset pool or from its resource file after its dependencies; the
        /// task, if any, is told of each dependency. Returns null and the status on failure.
        /// </summary>
        private object LoadAssetNow(string assetName, LoadAssetTask task, out LoadResourceStatus status, out string errorMessage)
        {
            status = LoadResourceStatus.Success;
            errorMessage = null;
            // A pool hit returns the already loaded object and adds a spawn, so its dependencies
            // and bytes are not touched again.
            ObjectBase assetObject = m_AssetPool.Spawn(assetName);
            if (assetObject != null)
            {
                return assetObject.Target;
            }

            ResourceInfo resource = null;
            string path = null;
            if (m_ResourceMode == ResourceMode.Unspecified)
            {
                // With no resource mode, the asset name is the relative file path. A null
                // read-only path becomes empty, which leaves the path relative to the process
                // working directory.
                path = Path.Combine(m_ReadOnlyPath ?? string.Empty, assetName);
            }
            else
            {
                resource = GetResourceByAsset(assetName);
                // A known resource that is not ready fails with NotReady before any file check. An
                // unknown asset (null resource) falls through to NotExist.
                if (resource != null && !resource.Ready)
                {
                    status = LoadResourceStatus.NotReady;
                    errorMessage = string.Format("Resource '{0}' of asset '{1}' is not ready.", resource.FullName, assetName);
                    return null;
                }

                // StorageInReadOnly chooses the base folder for the resource's full name.
                path = resource == null ? null : Path.Combine(resource.StorageInReadOnly ? m_ReadOnlyPath : m_ReadWritePath, resource.FullName);
            }

            if (path == null || !File.Exists(path))
            {
                status = LoadResourceStatus.NotExist;
                errorMessage = string.Format("Can not find asset '{0}'.", assetName);
                return null;
            }

            // With no resource mode there is no resource info, so no dependencies are loaded.
            string[] dependencyAssetNames = resource != null ? resource.DependencyAssetNames : new string[0];
            List<object> dependencyAssets = new List<object>();
            for (int i = 0; i < dependencyAssetNames.Length; i++)
            {
                // Dependencies load recursively with no task, so dependency callbacks fire only
                // for the requested asset. The recursive call overwrites status and errorMessage,
                // and the inner message is then nested below. Example: 'a' depends on a missing
                // 'b', giving "Can not load dependency asset 'b' of asset 'a': Can not find asset
                // 'b'."
                object dependencyAsset = LoadAssetNow(dependencyAssetNames[i], null, out status, out errorMessage);
                if (dependencyAsset == null)
                {
                    // Undoes the spawns of the dependencies already loaded. For example, with
                    // three dependencies where the second fails, only the first is unspawned.
                    dependencyAssets.ForEach(d => m_AssetPool.Unspawn(d));
                    status = LoadResourceStatus.DependencyError;
                    errorMessage = string.Format("Can not load dependency asset '{0}' of asset '{1}': {2}", dependencyAssetNames[i], assetName, errorMessage);
                    return null;
                }

                dependencyAssets.Add(dependencyAsset);
                // Reports progress as a 1-based index over the total, such as 1/3, 2/3 and 3/3.
                task?.LoadAssetCallbacks.LoadAssetDependencyAssetCallback?.Invoke(assetName, dependencyAssetNames[i], i + 1, dependencyAssetNames.Length, task.UserData);
            }

            string resourceName = resource != null ? resource.FullName : assetName;
            // Resource files shared by several assets are read once while their bytes stay in the
            // pool. Each hit adds a spawn that the asset's release later removes.
            byte[] bytes = (byte[])m_ResourcePool.Spawn(resourceName)?.Target;
            if (bytes == null)
            {
                bytes = File.ReadAllBytes(path);
                // Decryption applies only to files described by resource info, so it never runs
                // with no resource mode.
                if (resource != null && m_DecryptResourceCallback != null)
                {
                    bytes = m_DecryptResourceCallback(resource.Name, resource.Variant, 0, resource.Length, resource.HashCode, resource.StorageInReadOnly, bytes);
                }

                // The bytes entry has no release action, and it is registered already spawned for
                // this asset.
                m_ResourcePool.Register(new ResourceObject(resourceName, bytes, null), true);
            }

            object asset;
            try
            {
                asset = UnityEngine.AssetLoader.Load(assetName, bytes);
            }
            catch (Exception exception)
            {
                // A decode failure returns the spawns taken for the bytes and the dependencies, so
                // nothing stays held for an asset that was never registered.
                m_ResourcePool.Unspawn(bytes);
                dependencyAssets.ForEach(d => m_AssetPool.Unspawn(d));
                status = LoadResourceStatus.AssetError;
                errorMessage = string.Format("Can not load asset '{0}': {1}", assetName, exception.GetBaseException().Message);
                return null;
            }

            // The asset entry is registered spawned for the caller. Its release action returns the
            // bytes and dependency spawns this load took and destroys the engine object, which the
            // closure keeps alive until then.
            m_AssetPool.Register(new ResourceObject(assetName, asset, () =>
            {
                m_ResourcePool.Unspawn(bytes);
                dependencyAssets.ForEach(d => m_AssetPool.Unspawn(d));
                UnityEngine.Object.DestroyImmediate(asset as UnityEngine.Object);
            }), true);
            return asset;
        }

        private static void Fail(LoadAssetTask task, LoadResourceStatus status, string errorMessage)
        {
            // With no failure callback, the error is logged instead, and the status is not
            // reported anywhere.
            if (task.LoadAssetCallbacks.LoadAssetFailureCallback == null)
            {
                Log.Error(errorMessage);
                return;
            }

            task.LoadAssetCallbacks.LoadAssetFailureCallback(task.AssetName, status, errorMessage, task.UserData);
        }

        /// <summary>
        /// 资源对象：a loaded asset or the bytes of a resource file; releasing it runs its release action.
        /// </summary>
        private sealed class ResourceObject : ObjectBase
        {
            /// <summary>
            /// Null for byte entries, so releasing those runs nothing.
            /// </summary>
            private readonly Action m_Release;

            public ResourceObject(string name, object target, Action release) : base(name, target)
            {
                m_Release = release;
            }

            protected internal override void Release(bool isShutdown)
            {
                m_Release?.Invoke();
            }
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
                // Taken in UTC when the request is queued, and used by Update to report the load
                // duration.
                StartTime = DateTime.UtcNow;
            }

            public string AssetName { get; private set; }

            public LoadAssetCallbacks LoadAssetCallbacks { get; private set; }

            public object UserData { get; private set; }

            public DateTime StartTime { get; private set; }
        }
    }
}
