using System.Net;

namespace GameFramework.Network
{
    /// <summary>
    /// 网络频道接口。
    /// </summary>
    public interface INetworkChannel
    {
        /// <summary>
        /// 获取网络频道名称。
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// 获取本地终结点的 IP 地址；未连接时为空。
        /// </summary>
        IPAddress LocalIPAddress
        {
            get;
        }

        /// <summary>
        /// 获取本地终结点的端口号；未连接时为 0。
        /// </summary>
        int LocalPort
        {
            get;
        }

        /// <summary>
        /// 获取远程终结点的 IP 地址；未连接时为空。
        /// </summary>
        IPAddress RemoteIPAddress
        {
            get;
        }

        /// <summary>
        /// 获取远程终结点的端口号；未连接时为 0。
        /// </summary>
        int RemotePort
        {
            get;
        }

        /// <summary>
        /// 获取或设置心跳间隔时长，以秒为单位。
        /// </summary>
        float HeartBeatInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 注册网络消息包处理函数。
        /// </summary>
        /// <param name="handler">要注册的网络消息包处理函数。</param>
        void RegisterHandler(IPacketHandler handler);

        /// <summary>
        /// 关闭网络频道。
        /// </summary>
        void Close();
    }
}
