namespace GameFramework.FileSystem
{
    /// <summary>
    /// 任务接口。
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// 获取任务的序列编号。
        /// </summary>
        int SerialId
        {
            get;
        }

        /// <summary>
        /// 获取或设置任务是否完成。
        /// </summary>
        bool Done
        {
            get;
            set;
        }
    }
}
