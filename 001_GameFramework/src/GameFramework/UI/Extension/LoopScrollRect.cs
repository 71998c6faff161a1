using UnityEngine;
using UnityEngine.EventSystems;

namespace GameFramework.UI.Extension
{
    /// <summary>
    /// 循环滚动列表。
    /// </summary>
    public abstract class LoopScrollRect : UIBehaviour
    {
        /// <summary>
        /// 加载列表项回调函数。
        /// </summary>
        /// <param name="item">加载的列表项。</param>
        /// <param name="index">列表项的数据索引。</param>
        public delegate void OnLoadItem(Transform item, int index);
    }
}
