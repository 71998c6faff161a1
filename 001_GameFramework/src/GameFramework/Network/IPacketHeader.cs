namespace GameFramework.Network
{
    /// <summary>
    /// 网络消息包头接口。
    /// </summary>
    public interface IPacketHeader
    {
        /// <summary>
        /// 获取网络消息包长度，即消息包头之后的字节数。
        /// </summary>
        int PacketLength
        {
            get;
        }
    }
}
