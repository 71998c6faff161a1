using UnityEngine;

namespace GameFramework.UI.Extension
{
    /// <summary>
    /// 循环项接口。
    /// </summary>
    public interface ILoopItem
    {
        /// <summary>
        /// 获取循环加载实例对象。
        /// </summary>
        GameObject LoopItemObj
        {
            get;
        }

        /// <summary>
        /// 初始化循环加载实例。
        /// </summary>
        /// <param name="serialId">循环加载编号。</param>
        /// <param name="loopItemAssetName">循环加载实例资源名称。</param>
        /// <param name="isNewInstance">是否是新实例。</param>
        /// <param name="userData">用户自定义数据。</param>
        void Init(int serialId, string loopItemAssetName, bool isNewInstance, object userData);

        /// <summary>
        /// 实例回收。
        /// </summary>
        void OnRecycle();

        /// <summary>
        /// 实例显示。
        /// </summary>
        /// <param name="userData">用户自定义数据。</param>
        void OnShow(object userData);
    }
}
