namespace GameFramework.Config
{
    /// <summary>
    /// 构建信息，从构建信息配置文本（JSON）读取。
    /// </summary>
    public sealed class BuildInfo
    {
        /// <summary>
        /// 获取或设置启动网页地址。
        /// </summary>
        public string LaunchWebUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置是否解析。
        /// </summary>
        public bool Resolve
        {
            get;
            set;
        }
    }
}
