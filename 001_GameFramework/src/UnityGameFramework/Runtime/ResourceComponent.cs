/*
 * Exposes the resource system to the scene; most members forward to an IResourceManager chosen in
 * Start. With editor resource mode on, that manager is the base component's helper; otherwise it
 * is the framework module, which gets the streaming assets folder as its read-only path. Inspector
 * fields hold the update and pool settings until Start pushes them into the manager, and
 * afterwards each setter writes both. Update counts unscaled time and unloads unused assets when
 * the interval runs out or an unload has been booked.
 */
using GameFramework;
using GameFramework.Download;
using GameFramework.ObjectPool;
using GameFramework.Resource;
using System;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 资源组件。In editor resource mode it loads through the base component's editor resource helper,
    /// otherwise through the resource manager; download successes are fired through the event component.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class ResourceComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Stays null until Start assigns it; every member that forwards to it throws
        /// NullReferenceException if used before then.
        /// </summary>
        private IResourceManager m_ResourceManager = null;
        /// <summary>
        /// Kept from Start so that OnDownloadSuccess can fire the wrapped event.
        /// </summary>
        private EventComponent m_EventComponent = null;
        /// <summary>
        /// Set by UnloadUnusedAssets so the next Update unloads regardless of the timer; cleared
        /// when the unload runs.
        /// </summary>
        private bool m_PreorderUnloadUnusedAssets = false;
        /// <summary>
        /// Collects the garbage-collection requests of booked unloads with OR, so one true among
        /// several calls wins; cleared when the unload runs.
        /// </summary>
        private bool m_PerformGCCollect = false;
        /// <summary>
        /// Unscaled seconds since the last unload; Update adds to it and ForceUnloadUnusedAssets
        /// resets it to zero.
        /// </summary>
        private float m_LastUnloadUnusedAssetsOperationElapseSeconds = 0f;

        /// <summary>
        /// Read in Start to pick the read-write folder; changing it later does not move the path
        /// already given to the manager.
        /// </summary>
        [SerializeField]
        private ReadWritePathType m_ReadWritePathType = ReadWritePathType.Unspecified;

        /// <summary>
        /// Seconds of unscaled time between automatic unloads. Update reads it every frame, so a
        /// new value takes effect at once.
        /// </summary>
        [SerializeField]
        private float m_UnloadUnusedAssetsInterval = 60f;

        /// <summary>
        /// This and the following serialized settings are only starting values. Start copies each
        /// one into the manager, and the matching property setters keep the field and the manager
        /// equal afterwards.
        /// </summary>
        [SerializeField]
        private string m_UpdatePrefixUri = null;

        [SerializeField]
        private int m_UpdateRetryCount = 3;

        [SerializeField]
        private float m_AssetAutoReleaseInterval = 60f;

        [SerializeField]
        private int m_AssetCapacity = 64;

        [SerializeField]
        private float m_AssetExpireTime = 60f;

        [SerializeField]
        private int m_AssetPriority = 0;

        [SerializeField]
        private float m_ResourceAutoReleaseInterval = 60f;

        [SerializeField]
        private int m_ResourceCapacity = 16;

        [SerializeField]
        private float m_ResourceExpireTime = 60f;

        [SerializeField]
        private int m_ResourcePriority = 0;

        /// <summary>
        /// 获取资源只读区路径。
        /// </summary>
        public string ReadOnlyPath
        {
            get
            {
                // Like the other forwarding getters, this needs m_ResourceManager, which Start
                // assigns.
                return m_ResourceManager.ReadOnlyPath;
            }
        }

        /// <summary>
        /// 获取资源读写区路径。
        /// </summary>
        public string ReadWritePath
        {
            get
            {
                return m_ResourceManager.ReadWritePath;
            }
        }

        /// <summary>
        /// 获取资源模式。
        /// </summary>
        public ResourceMode ResourceMode
        {
            get
            {
                return m_ResourceManager.ResourceMode;
            }
        }

        /// <summary>
        /// 获取资源读写区路径类型。
        /// </summary>
        public ReadWritePathType ReadWritePathType
        {
            get
            {
                // Returns the serialized choice, not a path; the folder it selected is read back
                // through ReadWritePath.
                return m_ReadWritePathType;
            }
        }

        /// <summary>
        /// 获取当前变体。
        /// </summary>
        public string CurrentVariant
        {
            get
            {
                return m_ResourceManager.CurrentVariant;
            }
        }

        /// <summary>
        /// 获取当前资源适用的游戏版本号。
        /// </summary>
        public string ApplicableGameVersion
        {
            get
            {
                return m_ResourceManager.ApplicableGameVersion;
            }
        }

        /// <summary>
        /// 获取当前内部资源版本号。
        /// </summary>
        public int InternalResourceVersion
        {
            get
            {
                return m_ResourceManager.InternalResourceVersion;
            }
        }

        /// <summary>
        /// 获取资源数量。
        /// </summary>
        public int AssetCount
        {
            get
            {
                return m_ResourceManager.AssetCount;
            }
        }

        /// <summary>
        /// 获取资源文件数量。
        /// </summary>
        public int ResourceCount
        {
            get
            {
                return m_ResourceManager.ResourceCount;
            }
        }

        /// <summary>
        /// 获取资源组数量。
        /// </summary>
        public int ResourceGroupCount
        {
            get
            {
                return m_ResourceManager.ResourceGroupCount;
            }
        }

        /// <summary>
        /// 获取等待更新资源数量。
        /// </summary>
        public int UpdateWaitingCount
        {
            get
            {
                return m_ResourceManager.UpdateWaitingCount;
            }
        }

        /// <summary>
        /// 获取正在更新资源数量。
        /// </summary>
        public int UpdatingCount
        {
            get
            {
                return m_ResourceManager.UpdatingCount;
            }
        }

        /// <summary>
        /// 获取加载资源代理总数量。
        /// </summary>
        public int LoadTotalAgentCount
        {
            get
            {
                return m_ResourceManager.LoadTotalAgentCount;
            }
        }

        /// <summary>
        /// 获取可用加载资源代理数量。
        /// </summary>
        public int LoadFreeAgentCount
        {
            get
            {
                return m_ResourceManager.LoadFreeAgentCount;
            }
        }

        /// <summary>
        /// 获取工作中加载资源代理数量。
        /// </summary>
        public int LoadWorkingAgentCount
        {
            get
            {
                return m_ResourceManager.LoadWorkingAgentCount;
            }
        }

        /// <summary>
        /// 获取等待加载资源任务数量。
        /// </summary>
        public int LoadWaitingTaskCount
        {
            get
            {
                return m_ResourceManager.LoadWaitingTaskCount;
            }
        }

        /// <summary>
        /// 获取或设置无用资源释放的间隔时间。
        /// </summary>
        public float UnloadUnusedAssetsInterval
        {
            get
            {
                return m_UnloadUnusedAssetsInterval;
            }
            set
            {
                // Only the local field changes, because Update compares the timer against this
                // field directly.
                m_UnloadUnusedAssetsInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置资源更新下载地址前缀。
        /// </summary>
        public string UpdatePrefixUri
        {
            get
            {
                // Reads from the manager, not from the serialized field; the two agree after Start
                // because Start and the setter both write the manager.
                return m_ResourceManager.UpdatePrefixUri;
            }
            set
            {
                // Chained assignment: the value is stored in the serialized field and then passed
                // to the manager, so the inspector shows what the manager uses.
                m_ResourceManager.UpdatePrefixUri = m_UpdatePrefixUri = value;
            }
        }

        /// <summary>
        /// 获取或设置每个资源更新失败后的重试次数。
        /// </summary>
        public int UpdateRetryCount
        {
            get
            {
                return m_ResourceManager.UpdateRetryCount;
            }
            set
            {
                // Uses the same chained write; setting 5, for example, leaves both
                // m_UpdateRetryCount and the manager at 5.
                m_ResourceManager.UpdateRetryCount = m_UpdateRetryCount = value;
            }
        }

        /// <summary>
        /// 获取或设置资源对象池自动释放可释放对象的间隔秒数。
        /// </summary>
        public float AssetAutoReleaseInterval
        {
            get
            {
                return m_ResourceManager.AssetAutoReleaseInterval;
            }
            set
            {
                m_ResourceManager.AssetAutoReleaseInterval = m_AssetAutoReleaseInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置资源对象池的容量。
        /// </summary>
        public int AssetCapacity
        {
            get
            {
                return m_ResourceManager.AssetCapacity;
            }
            set
            {
                // Writes through the same way. With the default of 64, Start passes 64 to the
                // manager, and this setter later replaces both copies.
                m_ResourceManager.AssetCapacity = m_AssetCapacity = value;
            }
        }

        /// <summary>
        /// 获取或设置资源对象池对象过期秒数。
        /// </summary>
        public float AssetExpireTime
        {
            get
            {
                return m_ResourceManager.AssetExpireTime;
            }
            set
            {
                m_ResourceManager.AssetExpireTime = m_AssetExpireTime = value;
            }
        }

        /// <summary>
        /// 获取或设置资源对象池的优先级。
        /// </summary>
        public int AssetPriority
        {
            get
            {
                return m_ResourceManager.AssetPriority;
            }
            set
            {
                m_ResourceManager.AssetPriority = m_AssetPriority = value;
            }
        }

        /// <summary>
        /// 获取或设置资源文件对象池自动释放可释放对象的间隔秒数。
        /// </summary>
        public float ResourceAutoReleaseInterval
        {
            get
            {
                return m_ResourceManager.ResourceAutoReleaseInterval;
            }
            set
            {
                m_ResourceManager.ResourceAutoReleaseInterval = m_ResourceAutoReleaseInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置资源文件对象池的容量。
        /// </summary>
        public int ResourceCapacity
        {
            get
            {
                return m_ResourceManager.ResourceCapacity;
            }
            set
            {
                // The resource-file pool has its own capacity, 16 by default, kept apart from the
                // asset pool's capacity.
                m_ResourceManager.ResourceCapacity = m_ResourceCapacity = value;
            }
        }

        /// <summary>
        /// 获取或设置资源文件对象池对象过期秒数。
        /// </summary>
        public float ResourceExpireTime
        {
            get
            {
                return m_ResourceManager.ResourceExpireTime;
            }
            set
            {
                m_ResourceManager.ResourceExpireTime = m_ResourceExpireTime = value;
            }
        }

        /// <summary>
        /// 获取或设置资源文件对象池的优先级。
        /// </summary>
        public int ResourcePriority
        {
            get
            {
                return m_ResourceManager.ResourcePriority;
            }
            set
            {
                m_ResourceManager.ResourcePriority = m_ResourcePriority = value;
            }
        }

        private void Start()
        {
            // Looked up in Start, not in Awake, because GameEntry lists only components whose
            // Awake has run; by Start, the components active at scene load have registered.
            BaseComponent baseComponent = GameEntry.GetComponent<BaseComponent>();
            if (baseComponent == null)
            {
                Log.Fatal("Base component is invalid.");
                // Without the base component there is no way to pick the manager, so Start stops
                // here and m_ResourceManager stays null.
                return;
            }

            m_EventComponent = GameEntry.GetComponent<EventComponent>();
            if (m_EventComponent == null)
            {
                Log.Fatal("Event component is invalid.");
                // Stops before the manager is chosen, so the event component is required even when
                // no downloads happen.
                return;
            }

            // Editor resource mode uses the base component's helper as the manager; only the
            // framework manager gets a read-only path below.
            if (baseComponent.EditorResourceMode)
            {
                m_ResourceManager = baseComponent.EditorResourceHelper;
            }
            else
            {
                m_ResourceManager = GameFrameworkEntry.GetModule<IResourceManager>();
                // The streaming assets folder becomes the read-only area whose version list
                // InitResources and CheckReadOnlyResources use.
                m_ResourceManager.SetReadOnlyPath(Application.streamingAssetsPath);
            }

            // From here on, both kinds of manager get the same setup: the object pool manager, the
            // read-write path, the download manager and the serialized settings.
            m_ResourceManager.SetObjectPoolManager(GameFrameworkEntry.GetModule<IObjectPoolManager>());
            // Only TemporaryCache selects the temporary cache folder; Unspecified and
            // PersistentData both fall through to the persistent data folder.
            m_ResourceManager.SetReadWritePath(m_ReadWritePathType == ReadWritePathType.TemporaryCache ? Application.temporaryCachePath : Application.persistentDataPath);
            IDownloadManager downloadManager = GameFrameworkEntry.GetModule<IDownloadManager>();
            // Subscribed once in Start; OnDownloadSuccess re-fires each success as a runtime
            // event.
            downloadManager.DownloadSuccess += OnDownloadSuccess;
            m_ResourceManager.SetDownloadManager(downloadManager);
            // Pushes each serialized setting into the manager, which is why the property getters,
            // which read the manager, match the inspector values after Start.
            m_ResourceManager.UpdatePrefixUri = m_UpdatePrefixUri;
            m_ResourceManager.UpdateRetryCount = m_UpdateRetryCount;
            m_ResourceManager.AssetAutoReleaseInterval = m_AssetAutoReleaseInterval;
            m_ResourceManager.AssetCapacity = m_AssetCapacity;
            m_ResourceManager.AssetExpireTime = m_AssetExpireTime;
            m_ResourceManager.AssetPriority = m_AssetPriority;
            m_ResourceManager.ResourceAutoReleaseInterval = m_ResourceAutoReleaseInterval;
            m_ResourceManager.ResourceCapacity = m_ResourceCapacity;
            m_ResourceManager.ResourceExpireTime = m_ResourceExpireTime;
            m_ResourceManager.ResourcePriority = m_ResourcePriority;
        }

        private void Update()
        {
            // Unscaled time keeps the timer running while Time.timeScale is 0, as during a pause.
            m_LastUnloadUnusedAssetsOperationElapseSeconds += Time.unscaledDeltaTime;
            // Example: with the default 60-second interval and about 0.016 s per frame, the unload
            // fires after roughly 3750 frames unless UnloadUnusedAssets booked one earlier. Either
            // way, ForceUnloadUnusedAssets resets the timer to zero.
            if (m_PreorderUnloadUnusedAssets || m_LastUnloadUnusedAssetsOperationElapseSeconds >= m_UnloadUnusedAssetsInterval)
            {
                // Passes the collected GC request, so a booked UnloadUnusedAssets(true) still
                // collects even when the timer is what triggered the run.
                ForceUnloadUnusedAssets(m_PerformGCCollect);
            }
        }

        /// <summary>
        /// 设置资源模式。
        /// </summary>
        /// <param name="resourceMode">资源模式。</param>
        public void SetResourceMode(ResourceMode resourceMode)
        {
            // Forwards to whichever manager Start chose, so in editor resource mode this call goes
            // to the editor helper; the setters below work the same way.
            m_ResourceManager.SetResourceMode(resourceMode);
        }

        /// <summary>
        /// 设置当前变体。
        /// </summary>
        /// <param name="currentVariant">当前变体。</param>
        public void SetCurrentVariant(string currentVariant)
        {
            m_ResourceManager.SetCurrentVariant(currentVariant);
        }

        /// <summary>
        /// 设置解密资源回调函数。
        /// </summary>
        /// <param name="decryptResourceCallback">要设置的解密资源回调函数。</param>
        public void SetDecryptResourceCallback(DecryptResourceCallback decryptResourceCallback)
        {
            m_ResourceManager.SetDecryptResourceCallback(decryptResourceCallback);
        }

        /// <summary>
        /// 预订执行释放未被使用的资源，在下一帧执行。
        /// </summary>
        /// <param name="performGCCollect">是否使用垃圾回收。</param>
        public void UnloadUnusedAssets(bool performGCCollect)
        {
            // Only books the unload. The next Update sees the flag and runs it, so several calls
            // in one frame lead to one unload.
            m_PreorderUnloadUnusedAssets = true;
            // OR keeps an earlier true: UnloadUnusedAssets(true) followed by
            // UnloadUnusedAssets(false) still collects garbage.
            m_PerformGCCollect |= performGCCollect;
        }

        /// <summary>
        /// 强制执行释放未被使用的资源。
        /// </summary>
        /// <param name="performGCCollect">是否使用垃圾回收。</param>
        public void ForceUnloadUnusedAssets(bool performGCCollect)
        {
            // Flags and timer are reset first, so a booked request and the elapsed interval both
            // count as served by this run.
            m_PreorderUnloadUnusedAssets = false;
            m_PerformGCCollect = false;
            m_LastUnloadUnusedAssetsOperationElapseSeconds = 0f;
            m_ResourceManager.UnloadUnusedAssets();
            // Uses only the argument, not m_PerformGCCollect, which was just cleared; Update reads
            // the collected flag when it makes the call, before the flag is cleared.
            if (performGCCollect)
            {
                // Forces an immediate, blocking collection of all generations.
                GC.Collect();
            }
        }

        /// <summary>
        /// 使用只读区的版本资源列表初始化资源。
        /// </summary>
        public void InitResources()
        {
            m_ResourceManager.InitResources();
        }

        /// <summary>
        /// 检查本地版本资源列表是否为最新。
        /// </summary>
        /// <param name="latestInternalResourceVersion">最新的内部资源版本号。</param>
        /// <returns>检查版本资源列表结果。</returns>
        public CheckVersionListResult CheckVersionList(int latestInternalResourceVersion)
        {
            return m_ResourceManager.CheckVersionList(latestInternalResourceVersion);
        }

        /// <summary>
        /// 从资源更新地址下载版本资源列表。
        /// </summary>
        /// <param name="versionListLength">版本资源列表大小。</param>
        /// <param name="versionListHashCode">版本资源列表哈希值。</param>
        /// <param name="versionListZipLength">版本资源列表压缩后大小。</param>
        /// <param name="versionListZipHashCode">版本资源列表压缩后哈希值。</param>
        public void UpdateVersionList(int versionListLength, int versionListHashCode, int versionListZipLength, int versionListZipHashCode)
        {
            // The four sizes and hashes are passed on unchanged; the manager uses them for the
            // version list it downloads from the update address.
            m_ResourceManager.UpdateVersionList(versionListLength, versionListHashCode, versionListZipLength, versionListZipHashCode);
        }

        /// <summary>
        /// 检查资源，缺少或已变化的资源等待更新。
        /// </summary>
        public void CheckResources()
        {
            // Pairs with UpdateResources, which starts the resources this check leaves waiting.
            m_ResourceManager.CheckResources();
        }

        /// <summary>
        /// 按只读区的版本资源列表检查资源。
        /// </summary>
        public void CheckReadOnlyResources()
        {
            m_ResourceManager.CheckReadOnlyResources();
        }

        /// <summary>
        /// 开始更新等待更新的资源。
        /// </summary>
        public void UpdateResources()
        {
            m_ResourceManager.UpdateResources();
        }

        /// <summary>
        /// 异步加载资源。
        /// </summary>
        /// <param name="assetName">要加载资源的名称。</param>
        /// <param name="loadAssetCallbacks">加载资源回调函数集。</param>
        public void LoadAsset(string assetName, LoadAssetCallbacks loadAssetCallbacks)
        {
            // Same as the three-argument overload with null user data, which the callbacks then
            // receive.
            LoadAsset(assetName, loadAssetCallbacks, null);
        }

        /// <summary>
        /// 异步加载资源。
        /// </summary>
        /// <param name="assetName">要加载资源的名称。</param>
        /// <param name="loadAssetCallbacks">加载资源回调函数集。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void LoadAsset(string assetName, LoadAssetCallbacks loadAssetCallbacks, object userData)
        {
            // Asynchronous: the result arrives through the callbacks. LocalizationComponent, for
            // example, parses the text in its success callback and then hands the asset back
            // through UnloadAsset.
            m_ResourceManager.LoadAsset(assetName, loadAssetCallbacks, userData);
        }

        /// <summary>
        /// 卸载资源。
        /// </summary>
        /// <param name="asset">要卸载的资源。</param>
        public void UnloadAsset(object asset)
        {
            // Takes the asset object that a load callback delivered, as LocalizationComponent does
            // after reading its dictionary.
            m_ResourceManager.UnloadAsset(asset);
        }

        /// <summary>
        /// 获取资源组是否准备完毕。
        /// </summary>
        /// <param name="groupName">资源组名称。</param>
        /// <returns>资源组是否准备完毕。</returns>
        public bool GetResourceGroupReady(string groupName)
        {
            // This and the group queries below pass the group name unchanged to the manager.
            return m_ResourceManager.GetResourceGroupReady(groupName);
        }

        /// <summary>
        /// 获取资源组包含资源数量。
        /// </summary>
        /// <param name="groupName">资源组名称。</param>
        /// <returns>资源组包含资源数量。</returns>
        public int GetResourceGroupResourceCount(string groupName)
        {
            return m_ResourceManager.GetResourceGroupResourceCount(groupName);
        }

        /// <summary>
        /// 获取资源组已准备完成资源数量。
        /// </summary>
        /// <param name="groupName">资源组名称。</param>
        /// <returns>资源组已准备完成资源数量。</returns>
        public int GetResourceGroupReadyResourceCount(string groupName)
        {
            return m_ResourceManager.GetResourceGroupReadyResourceCount(groupName);
        }

        /// <summary>
        /// 获取资源组包含资源的总大小。
        /// </summary>
        /// <param name="groupName">资源组名称。</param>
        /// <returns>资源组包含资源的总大小。</returns>
        public int GetResourceGroupTotalLength(string groupName)
        {
            return m_ResourceManager.GetResourceGroupTotalLength(groupName);
        }

        /// <summary>
        /// 获取资源组已准备完成资源的总大小。
        /// </summary>
        /// <param name="groupName">资源组名称。</param>
        /// <returns>资源组已准备完成资源的总大小。</returns>
        public int GetResourceGroupTotalReadyLength(string groupName)
        {
            return m_ResourceManager.GetResourceGroupTotalReadyLength(groupName);
        }

        /// <summary>
        /// 获取资源组的准备进度。
        /// </summary>
        /// <param name="groupName">资源组名称。</param>
        /// <returns>资源组的准备进度。</returns>
        public float GetResourceGroupProgress(string groupName)
        {
            return m_ResourceManager.GetResourceGroupProgress(groupName);
        }

        /// <summary>
        /// 检查资源是否存在并已准备完毕。
        /// </summary>
        /// <param name="resourceName">资源名称。</param>
        /// <returns>资源是否存在。</returns>
        public bool ResourceExist(string resourceName)
        {
            return m_ResourceManager.ResourceExist(resourceName);
        }

        /// <summary>
        /// 检查指定变体的资源是否存在并已准备完毕。
        /// </summary>
        /// <param name="resourceName">资源名称。</param>
        /// <param name="currentVariant">变体名称。</param>
        /// <returns>资源是否存在。</returns>
        public bool ResourceExist(string resourceName, string currentVariant)
        {
            return m_ResourceManager.ResourceExist(resourceName, currentVariant);
        }

        /// <summary>
        /// 把源资源组的资源并入目标资源组，其中未准备完毕的资源等待更新。
        /// </summary>
        /// <param name="targetGroup">目标资源组名称。</param>
        /// <param name="sourceGroup">源资源组名称。</param>
        public void AddResourceDownload(string targetGroup, string sourceGroup)
        {
            // The target group comes first and the source group second, the reverse of a
            // source-to-target reading.
            m_ResourceManager.AddResourceDownload(targetGroup, sourceGroup);
        }

        /// <summary>
        /// 获取资源压缩后的大小。
        /// </summary>
        /// <param name="resourceName">资源名称。</param>
        /// <param name="currentVariant">变体名称。</param>
        /// <returns>资源压缩后的大小。</returns>
        public int GetResourceZipLength(string resourceName, string currentVariant)
        {
            return m_ResourceManager.GetResourceZipLength(resourceName, currentVariant);
        }

        private void OnDownloadSuccess(object sender, GameFramework.Download.DownloadSuccessEventArgs e)
        {
            // Wraps the download manager's event in the runtime DownloadSuccessEventArgs, which is
            // the type named here because the current namespace takes precedence over the using
            // directive, and fires it with this component as sender.
            m_EventComponent.Fire(this, new DownloadSuccessEventArgs(e));
        }
    }
}
