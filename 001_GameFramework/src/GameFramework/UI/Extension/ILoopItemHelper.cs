namespace GameFramework.UI.Extension
{
    /// <summary>
    /// 循环项辅助器接口。
    /// </summary>
    public interface ILoopItemHelper
    {
        /// <summary>
        /// 实例化循环项。
        /// </summary>
        /// <param name="loopItemInstance">要实例化的循环项模板。</param>
        /// <returns>实例化后的循环项。</returns>
        object InstantiateLoopItem(object loopItemInstance);

        /// <summary>
        /// 创建循环项。
        /// </summary>
        /// <param name="loopItemInstance">循环项实例。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>循环项。</returns>
        ILoopItem CreateLoopItem(object loopItemInstance, object userData);

        /// <summary>
        /// 释放循环项。
        /// </summary>
        /// <param name="loopItem">要释放的循环项实例。</param>
        void RealseLoopItem(object loopItem);
    }
}
