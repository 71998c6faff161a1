namespace GameFramework.FileSystem
{
    /// <summary>
    /// 文件操作方式。
    /// </summary>
    public enum FileHandle
    {
        /// <summary>
        /// 读取文件。
        /// </summary>
        Read,

        /// <summary>
        /// 写入文件。
        /// </summary>
        Write
    }
}
