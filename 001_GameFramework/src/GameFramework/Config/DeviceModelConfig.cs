namespace GameFramework.Config
{
    /// <summary>
    /// 设备机型配置档位。
    /// </summary>
    public enum DeviceModelConfig
    {
        /// <summary>
        /// 低配机型。
        /// </summary>
        Low = 0,

        /// <summary>
        /// 中配机型。
        /// </summary>
        Medium,

        /// <summary>
        /// 高配机型。
        /// </summary>
        High,
    }
}
