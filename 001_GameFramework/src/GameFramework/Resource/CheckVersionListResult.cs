namespace GameFramework.Resource
{
    /// <summary>
    /// 检查版本资源列表结果。
    /// </summary>
    public enum CheckVersionListResult
    {
        /// <summary>
        /// 已经是最新的。
        /// </summary>
        Updated = 0,

        /// <summary>
        /// 需要更新。
        /// </summary>
        NeedUpdate,
    }
}
