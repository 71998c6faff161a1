namespace GameFramework.Network
{
    /// <summary>
    /// 网络错误码。
    /// </summary>
    public enum NetworkErrorCode
    {
        /// <summary>
        /// 未知错误。
        /// </summary>
        Unknown = 0,
    }
}
