namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件来源。
    /// </summary>
    public enum FileSource
    {
        /// <summary>
        /// 只读的流式资源路径。
        /// </summary>
        SteamingAssets,

        /// <summary>
        /// 可读写的持久化数据路径。
        /// </summary>
        Persistent
    }
}
