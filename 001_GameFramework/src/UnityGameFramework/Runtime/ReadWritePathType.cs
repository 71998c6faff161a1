namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 读写区路径类型。
    /// </summary>
    public enum ReadWritePathType
    {
        /// <summary>
        /// 未指定，使用持久化数据目录。
        /// </summary>
        Unspecified = 0,

        /// <summary>
        /// 临时缓存目录。
        /// </summary>
        TemporaryCache,

        /// <summary>
        /// 持久化数据目录。
        /// </summary>
        PersistentData,
    }
}
