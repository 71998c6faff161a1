namespace GameFramework.Network
{
    /// <summary>
    /// 网络管理器。
    /// </summary>
    public class NetworkManager
    {
        /// <summary>
        /// 网络频道。
        /// </summary>
        public sealed class NetworkChannel
        {
        }
    }
}
