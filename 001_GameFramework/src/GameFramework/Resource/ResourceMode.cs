namespace GameFramework.Resource
{
    /// <summary>
    /// 资源模式。
    /// </summary>
    public enum ResourceMode
    {
        /// <summary>
        /// 未指定：资源名称即资源文件相对只读区的路径（编辑器资源模式）。
        /// </summary>
        Unspecified = 0,

        /// <summary>
        /// 单机模式：只使用只读区的资源列表。
        /// </summary>
        Package,

        /// <summary>
        /// 可更新模式：资源列表从更新地址下载，资源更新到读写区。
        /// </summary>
        Updatable,
    }
}
