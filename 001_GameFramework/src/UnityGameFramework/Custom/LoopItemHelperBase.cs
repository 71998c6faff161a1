using GameFramework.UI.Extension;
using UnityEngine;

namespace UnityGameFramework.Custom
{
    /// <summary>
    /// LoopItem辅助器基类。
    /// </summary>
    public abstract class LoopItemHelperBase : MonoBehaviour, ILoopItemHelper
    {
        /// <summary>
        /// 根据LoopItem目标，创建真正的LoopItem。
        /// </summary>
        /// <param name="loopItemInstance">LoopItem目标。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>LoopItem实例。</returns>
        public abstract ILoopItem CreateLoopItem(object loopItemInstance, object userData);

        /// <summary>
        /// 生成Loop Item对象
        /// </summary>
        public abstract object InstantiateLoopItem(object loopItemInstance);

        /// <summary>
        /// 释放LoopItem
        /// </summary>
        public abstract void RealseLoopItem(object loopItem);
    }
}
