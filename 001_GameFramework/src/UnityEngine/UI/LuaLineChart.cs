namespace UnityEngine.UI
{
    /// <summary>
    /// 折线图。
    /// </summary>
    public class LuaLineChart : MaskableGraphic
    {
        /// <summary>
        /// 绘制完成回调函数。
        /// </summary>
        public delegate void OnSuccessDraw();
    }
}
