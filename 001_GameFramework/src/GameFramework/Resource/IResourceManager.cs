using GameFramework.Download;
using GameFramework.ObjectPool;

namespace GameFramework.Resource
{
    /// <summary>
    /// 资源管理器接口。
    /// </summary>
    public interface IResourceManager
    {
        /// <summary>
        /// 获取资源只读区路径。
        /// </summary>
        string ReadOnlyPath
        {
            get;
        }

        /// <summary>
        /// 获取资源读写区路径。
        /// </summary>
        string ReadWritePath
        {
            get;
        }

        /// <summary>
        /// 获取资源模式。
        /// </summary>
        ResourceMode ResourceMode
        {
            get;
        }

        /// <summary>
        /// 获取当前变体。
        /// </summary>
        string CurrentVariant
        {
            get;
        }

        /// <summary>
        /// 获取当前资源适用的游戏版本号。
        /// </summary>
        string ApplicableGameVersion
        {
            get;
        }

        /// <summary>
        /// 获取当前内部资源版本号。
        /// </summary>
        int InternalResourceVersion
        {
            get;
        }

        /// <summary>
        /// 获取资源数量。
        /// </summary>
        int AssetCount
        {
            get;
        }

        /// <summary>
        /// 获取资源文件数量。
        /// </summary>
        int ResourceCount
        {
            get;
        }

        /// <summary>
        /// 获取资源组数量。
        /// </summary>
        int ResourceGroupCount
        {
            get;
        }

        /// <summary>
        /// 获取或设置资源更新下载地址前缀。
        /// </summary>
        string UpdatePrefixUri
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置每个资源更新失败后的重试次数。
        /// </summary>
        int UpdateRetryCount
        {
            get;
            set;
        }

        /// <summary>
        /// 获取等待更新资源数量。
        /// </summary>
        int UpdateWaitingCount
        {
            get;
        }

        /// <summary>
        /// 获取正在更新资源数量。
        /// </summary>
        int UpdatingCount
        {
            get;
        }

        /// <summary>
        /// 获取加载资源代理总数量。
        /// </summary>
        int LoadTotalAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取可用加载资源代理数量。
        /// </summary>
        int LoadFreeAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取工作中加载资源代理数量。
        /// </summary>
        int LoadWorkingAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取等待加载资源任务数量。
        /// </summary>
        int LoadWaitingTaskCount
        {
            get;
        }

        /// <summary>
        /// 获取或设置资源对象池自动释放可释放对象的间隔秒数。
        /// </summary>
        float AssetAutoReleaseInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源对象池的容量。
        /// </summary>
        int AssetCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源对象池对象过期秒数。
        /// </summary>
        float AssetExpireTime
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源对象池的优先级。
        /// </summary>
        int AssetPriority
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源文件对象池自动释放可释放对象的间隔秒数。
        /// </summary>
        float ResourceAutoReleaseInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源文件对象池的容量。
        /// </summary>
        int ResourceCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源文件对象池对象过期秒数。
        /// </summary>
        float ResourceExpireTime
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置资源文件对象池的优先级。
        /// </summary>
        int ResourcePriority
        {
            get;
            set;
        }

        /// <summary>
        /// 设置对象池管理器：the asset and resource pools are created in it.
        /// </summary>
        /// <param name="objectPoolManager">对象池管理器。</param>
        void SetObjectPoolManager(IObjectPoolManager objectPoolManager);

        /// <summary>
        /// 设置资源只读区路径。
        /// </summary>
        /// <param name="readOnlyPath">资源只读区路径。</param>
        void SetReadOnlyPath(string readOnlyPath);

        /// <summary>
        /// 设置资源读写区路径。
        /// </summary>
        /// <param name="readWritePath">资源读写区路径。</param>
        void SetReadWritePath(string readWritePath);

        /// <summary>
        /// 设置资源模式。只能设置一次。
        /// </summary>
        /// <param name="resourceMode">资源模式。</param>
        void SetResourceMode(ResourceMode resourceMode);

        /// <summary>
        /// 设置当前变体。
        /// </summary>
        /// <param name="currentVariant">当前变体。</param>
        void SetCurrentVariant(string currentVariant);

        /// <summary>
        /// 设置解密资源回调函数，在资源文件读出时调用。
        /// </summary>
        /// <param name="decryptResourceCallback">要设置的解密资源回调函数。</param>
        void SetDecryptResourceCallback(DecryptResourceCallback decryptResourceCallback);

        /// <summary>
        /// 设置下载管理器。
        /// </summary>
        /// <param name="downloadManager">下载管理器。</param>
        void SetDownloadManager(IDownloadManager downloadManager);

        /// <summary>
        /// 使用只读区的版本资源列表初始化资源。
        /// </summary>
        void InitResources();

        /// <summary>
        /// 检查本地版本资源列表是否为最新。
        /// </summary>
        /// <param name="latestInternalResourceVersion">最新的内部资源版本号。</param>
        /// <returns>检查版本资源列表结果。</returns>
        CheckVersionListResult CheckVersionList(int latestInternalResourceVersion);

        /// <summary>
        /// 从资源更新地址下载版本资源列表到读写区，校验其大小和哈希值。
        /// </summary>
        /// <param name="versionListLength">版本资源列表大小。</param>
        /// <param name="versionListHashCode">版本资源列表哈希值。</param>
        /// <param name="versionListZipLength">版本资源列表压缩后大小。</param>
        /// <param name="versionListZipHashCode">版本资源列表压缩后哈希值。</param>
        void UpdateVersionList(int versionListLength, int versionListHashCode, int versionListZipLength, int versionListZipHashCode);

        /// <summary>
        /// 按读写区的版本资源列表（没有时用只读区的）检查资源，缺少或已变化的资源等待更新。
        /// </summary>
        void CheckResources();

        /// <summary>
        /// 按只读区的版本资源列表检查资源，缺少或已变化的资源等待更新。
        /// </summary>
        void CheckReadOnlyResources();

        /// <summary>
        /// 开始更新所有等待更新的资源。
        /// </summary>
        void UpdateResources();

        /// <summary>
        /// 异步加载资源。
        /// </summary>
        /// <param name="assetName">要加载资源的名称。</param>
        /// <param name="loadAssetCallbacks">加载资源回调函数集。</param>
        /// <param name="userData">用户自定义数据。</param>
        void LoadAsset(string assetName, LoadAssetCallbacks loadAssetCallbacks, object userData);

        /// <summary>
        /// 卸载资源。
        /// </summary>
        /// <param name="asset">要卸载的资源。</param>
        void UnloadAsset(object asset);

        /// <summary>
        /// 立即释放所有未使用的资源和资源文件。
        /// </summary>
        void UnloadUnusedAssets();

        /// <summary>
        /// 获取资源组是否准备完毕。
        /// </summary>
        /// <param name="resourceGroupName">资源组名称。</param>
        /// <returns>资源组是否准备完毕。</returns>
        bool GetResourceGroupReady(string resourceGroupName);

        /// <summary>
        /// 获取资源组包含资源数量。
        /// </summary>
        /// <param name="resourceGroupName">资源组名称。</param>
        /// <returns>资源组包含资源数量。</returns>
        int GetResourceGroupResourceCount(string resourceGroupName);

        /// <summary>
        /// 获取资源组已准备完成资源数量。
        /// </summary>
        /// <param name="resourceGroupName">资源组名称。</param>
        /// <returns>资源组已准备完成资源数量。</returns>
        int GetResourceGroupReadyResourceCount(string resourceGroupName);

        /// <summary>
        /// 获取资源组包含资源的总大小。
        /// </summary>
        /// <param name="resourceGroupName">资源组名称。</param>
        /// <returns>资源组包含资源的总大小。</returns>
        int GetResourceGroupTotalLength(string resourceGroupName);

        /// <summary>
        /// 获取资源组已准备完成资源的总大小。
        /// </summary>
        /// <param name="resourceGroupName">资源组名称。</param>
        /// <returns>资源组已准备完成资源的总大小。</returns>
        int GetResourceGroupTotalReadyLength(string resourceGroupName);

        /// <summary>
        /// 获取资源组的准备进度。
        /// </summary>
        /// <param name="resourceGroupName">资源组名称。</param>
        /// <returns>资源组的准备进度。</returns>
        float GetResourceGroupProgress(string resourceGroupName);

        /// <summary>
        /// 检查当前变体（或无变体）的资源是否存在并已准备完毕。
        /// </summary>
        /// <param name="resourceName">资源名称。</param>
        /// <returns>资源是否存在。</returns>
        bool ResourceExist(string resourceName);

        /// <summary>
        /// 检查指定变体的资源是否存在并已准备完毕。
        /// </summary>
        /// <param name="resourceName">资源名称。</param>
        /// <param name="currentVariant">变体名称。</param>
        /// <returns>资源是否存在。</returns>
        bool ResourceExist(string resourceName, string currentVariant);

        /// <summary>
        /// 把源资源组的资源并入目标资源组，其中未准备完毕的资源等待更新。
        /// </summary>
        /// <param name="targetGroup">目标资源组名称。</param>
        /// <param name="sourceGroup">源资源组名称。</param>
        void AddResourceDownload(string targetGroup, string sourceGroup);

        /// <summary>
        /// 获取资源压缩后的大小。
        /// </summary>
        /// <param name="resourceName">资源名称。</param>
        /// <param name="currentVariant">变体名称。</param>
        /// <returns>资源压缩后的大小，资源不存在时为 0。</returns>
        int GetResourceZipLength(string resourceName, string currentVariant);
    }
}
