/*
 * Keeps the channels it creates in a dictionary keyed by name, with a null name treated as the
 * empty name. Update polls each channel once per call, and Shutdown shuts them all down before
 * forgetting them. Each new channel gets the manager's six private handlers attached to its
 * callbacks, and those handlers re-raise each callback as a manager event whose arguments carry
 * the channel, so listeners can subscribe once for all channels. Destroying a channel shuts it
 * down before it leaves the dictionary.
 */
using System;
using System.Collections.Generic;

namespace GameFramework.Network
{
    /// <summary>
    /// 网络管理器。It polls every channel it created each frame and raises the channels' callbacks as its events.
    /// </summary>
    public sealed partial class NetworkManager : GameFrameworkModule, INetworkManager
    {
        /// <summary>
        /// The key is the channel's own Name, which is never null because the channel maps null to
        /// empty.
        /// </summary>
        private readonly Dictionary<string, NetworkChannel> m_NetworkChannels = new Dictionary<string, NetworkChannel>();

        /// <summary>
        /// 获取网络频道数量。
        /// </summary>
        public int NetworkChannelCount
        {
            get
            {
                return m_NetworkChannels.Count;
            }
        }

        /// <summary>
        /// 网络连接成功事件。
        /// </summary>
        public event EventHandler<NetworkConnectedEventArgs> NetworkConnected;

        /// <summary>
        /// 网络连接关闭事件。
        /// </summary>
        public event EventHandler<NetworkClosedEventArgs> NetworkClosed;

        /// <summary>
        /// 网络消息包发送事件。
        /// </summary>
        public event EventHandler<NetworkSendPacketEventArgs> NetworkSendPacket;

        /// <summary>
        /// 网络心跳包丢失事件。
        /// </summary>
        public event EventHandler<NetworkMissHeartBeatEventArgs> NetworkMissHeartBeat;

        /// <summary>
        /// 网络错误事件。
        /// </summary>
        public event EventHandler<NetworkErrorEventArgs> NetworkError;

        /// <summary>
        /// 用户自定义网络错误事件。
        /// </summary>
        public event EventHandler<NetworkCustomErrorEventArgs> NetworkCustomError;

        /// <summary>
        /// 网络管理器轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Iterates over a copy so a callback raised during Update can create or destroy
            // channels without breaking the enumeration; a channel destroyed mid-loop still gets
            // its Update call, which returns at once because its socket is gone.
            foreach (NetworkChannel networkChannel in new List<NetworkChannel>(m_NetworkChannels.Values))
            {
                networkChannel.Update(elapseSeconds, realElapseSeconds);
            }
        }

        /// <summary>
        /// 关闭并清理网络管理器。
        /// </summary>
        internal override void Shutdown()
        {
            // Each Shutdown closes the channel, raising NetworkClosed for any channel with a
            // socket, and shuts down its helper before the dictionary is emptied.
            foreach (NetworkChannel networkChannel in m_NetworkChannels.Values)
            {
                networkChannel.Shutdown();
            }

            m_NetworkChannels.Clear();
        }

        /// <summary>
        /// 检查是否存在网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <returns>是否存在网络频道。</returns>
        public bool HasNetworkChannel(string name)
        {
            // Null maps to the empty name here as in the other lookups, so null and empty refer to
            // the same channel.
            return m_NetworkChannels.ContainsKey(name ?? string.Empty);
        }

        /// <summary>
        /// 获取网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <returns>要获取的网络频道；没有时为空。</returns>
        public INetworkChannel GetNetworkChannel(string name)
        {
            // Returns null for an unknown name rather than throwing.
            m_NetworkChannels.TryGetValue(name ?? string.Empty, out NetworkChannel networkChannel);
            return networkChannel;
        }

        /// <summary>
        /// 获取所有网络频道。
        /// </summary>
        /// <returns>所有网络频道。</returns>
        public INetworkChannel[] GetAllNetworkChannels()
        {
            // A snapshot array; later creations or destructions do not change it.
            return new List<INetworkChannel>(m_NetworkChannels.Values).ToArray();
        }

        /// <summary>
        /// 创建网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <param name="networkChannelHelper">网络频道辅助器。</param>
        /// <returns>要创建的网络频道。</returns>
        public INetworkChannel CreateNetworkChannel(string name, INetworkChannelHelper networkChannelHelper)
        {
            if (networkChannelHelper == null)
            {
                throw new GameFrameworkException("Network channel helper is invalid.");
            }

            // Checked before constructing, so a duplicate name never reaches the helper's
            // Initialize.
            if (HasNetworkChannel(name))
            {
                throw new GameFrameworkException(string.Format("Already exist network channel '{0}'.", name));
            }

            // The constructor calls the helper's Initialize before these subscriptions, so
            // callbacks raised during Initialize do not reach the manager's events.
            NetworkChannel networkChannel = new NetworkChannel(name, networkChannelHelper);
            networkChannel.NetworkChannelConnected += OnNetworkChannelConnected;
            networkChannel.NetworkChannelClosed += OnNetworkChannelClosed;
            networkChannel.NetworkChannelSended += OnNetworkChannelSended;
            networkChannel.NetworkChannelMissHeartBeat += OnNetworkChannelMissHeartBeat;
            networkChannel.NetworkChannelError += OnNetworkChannelError;
            networkChannel.NetworkChannelCustomError += OnNetworkChannelCustomError;
            // Stored under the channel's Name, so a null name is stored as empty, matching the
            // lookups.
            m_NetworkChannels.Add(networkChannel.Name, networkChannel);
            return networkChannel;
        }

        /// <summary>
        /// 销毁网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <returns>是否销毁网络频道成功。</returns>
        public bool DestroyNetworkChannel(string name)
        {
            if (!m_NetworkChannels.TryGetValue(name ?? string.Empty, out NetworkChannel networkChannel))
            {
                return false;
            }

            // The channel is shut down while still subscribed, so if it had a socket its closing
            // still raises NetworkClosed through the manager.
            networkChannel.Shutdown();
            // Always true here, since the name was just found.
            return m_NetworkChannels.Remove(networkChannel.Name);
        }

        private void OnNetworkChannelConnected(NetworkChannel networkChannel, object userData)
        {
            if (NetworkConnected != null)
            {
                // Event arguments are allocated only when someone is listening; each handler below
                // follows the same pattern.
                NetworkConnected(this, new NetworkConnectedEventArgs(networkChannel, userData));
            }
        }

        private void OnNetworkChannelClosed(NetworkChannel networkChannel)
        {
            if (NetworkClosed != null)
            {
                NetworkClosed(this, new NetworkClosedEventArgs(networkChannel));
            }
        }

        private void OnNetworkChannelSended(NetworkChannel networkChannel, int bytesSent, object userData)
        {
            if (NetworkSendPacket != null)
            {
                NetworkSendPacket(this, new NetworkSendPacketEventArgs(networkChannel, bytesSent, userData));
            }
        }

        private void OnNetworkChannelMissHeartBeat(NetworkChannel networkChannel, int missCount)
        {
            if (NetworkMissHeartBeat != null)
            {
                NetworkMissHeartBeat(this, new NetworkMissHeartBeatEventArgs(networkChannel, missCount));
            }
        }

        private void OnNetworkChannelError(NetworkChannel networkChannel, NetworkErrorCode errorCode, string errorMessage)
        {
            if (NetworkError != null)
            {
                NetworkError(this, new NetworkErrorEventArgs(networkChannel, errorCode, errorMessage));
            }
        }

        private void OnNetworkChannelCustomError(NetworkChannel networkChannel, object customErrorData)
        {
            if (NetworkCustomError != null)
            {
                NetworkCustomError(this, new NetworkCustomErrorEventArgs(networkChannel, customErrorData));
            }
        }
    }
}
