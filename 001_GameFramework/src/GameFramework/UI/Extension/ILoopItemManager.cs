using GameFramework.ObjectPool;
using GameFramework.Resource;
using UnityEngine;

namespace GameFramework.UI.Extension
{
    /// <summary>
    /// 循环滚动视图管理器接口。
    /// </summary>
    public interface ILoopItemManager
    {
        /// <summary>
        /// 获取或设置对象池对象释放可释放对象的间隔秒数。
        /// </summary>
        float InstanceAutoReleaseInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置对象池的容量。
        /// </summary>
        int InstanceCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置对象池对象过期秒数。
        /// </summary>
        float InstanceExpireTime
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置对象池的优先级。
        /// </summary>
        int InstancePriority
        {
            get;
            set;
        }

        /// <summary>
        /// 设置对象池管理器。
        /// </summary>
        /// <param name="objectPoolManager">对象池管理器。</param>
        void SetObjectPoolManager(IObjectPoolManager objectPoolManager);

        /// <summary>
        /// 设置资源管理器。
        /// </summary>
        /// <param name="resourceManager">资源管理器。</param>
        void SetResourceManager(IResourceManager resourceManager);

        /// <summary>
        /// 设置循环滚动视图辅助器。
        /// </summary>
        /// <param name="loopItemHelper">循环滚动视图辅助器。</param>
        void SetLoopItemHelper(ILoopItemHelper loopItemHelper);

        /// <summary>
        /// 显示循环项：an unused pooled instance of the asset name, or a new one instantiated from the template.
        /// </summary>
        /// <param name="loopItemTemplate">循环项模板。</param>
        /// <param name="loopItemAssetName">循环项资源名称。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>显示的循环项。</returns>
        ILoopItem ShowLoopItem(GameObject loopItemTemplate, string loopItemAssetName, object userData);

        /// <summary>
        /// 隐藏循环项：it is recycled into the pool on the next update.
        /// </summary>
        /// <param name="loopItem">要隐藏的循环项。</param>
        /// <param name="userData">用户自定义数据。</param>
        void HideLoopItem(ILoopItem loopItem, object userData);
    }
}
