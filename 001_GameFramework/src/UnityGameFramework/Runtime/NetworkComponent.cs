/*
 * Exposes the framework's network manager to the Unity side and relays its events. Every channel
 * query and every create or destroy call fetches the INetworkManager module again and forwards to
 * it unchanged. In Start the component looks up the EventComponent first and only then subscribes
 * six handlers to the manager, so each handler can rely on m_EventComponent being set. Each
 * handler wraps the manager's event args in the runtime-namespace type of the same name and fires
 * it.
 */
using GameFramework;
using GameFramework.Event;
using GameFramework.Network;
using UnityEngine;
using UnityEngine.Serialization;
using LuaInterface;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 网络组件。
    /// </summary>
    public class NetworkComponent: GameFrameworkComponent
    {
        /// <summary>
        /// This is set in Start and used only by the event handlers. It stays null until Start has
        /// run.
        /// </summary>
        private EventComponent m_EventComponent = null;

        /// <summary>
        /// 获取网络频道数量。
        /// </summary>
        public int NetworkChannelCount
        {
            get
            {
                // The count is read on each access, so it follows channels created or destroyed
                // since the last read.
                return GameFrameworkEntry.GetModule<INetworkManager>().NetworkChannelCount;
            }
        }
        
        /// <summary>
        /// 检查是否存在网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <returns></returns>
        public bool HasNetworkChannel(string name)
        {
            return GameFrameworkEntry.GetModule<INetworkManager>().HasNetworkChannel(name);
        }
        
        /// <summary>
        /// 获取网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <returns></returns>
        public INetworkChannel GetNetworkChannel(string name)
        {
            return GameFrameworkEntry.GetModule<INetworkManager>().GetNetworkChannel(name);
        }
        
        /// <summary>
        /// 获取所有网络频道。
        /// </summary>
        /// <returns></returns>
        public INetworkChannel[] GetAllNetworkChannels()
        {
            return GameFrameworkEntry.GetModule<INetworkManager>().GetAllNetworkChannels();
        }
        
        /// <summary>
        /// 创建网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <param name="networkChannelHelper">网络频道辅助器。</param>
        /// <returns></returns>
        public INetworkChannel CreateNetworkChannel(string name, INetworkChannelHelper networkChannelHelper)
        {
            return GameFrameworkEntry.GetModule<INetworkManager>().CreateNetworkChannel(name, networkChannelHelper);
        }
        
        /// <summary>
        /// 创建网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <param name="networkChannelHelper">网络频道辅助器。</param>
        /// <returns></returns>
        public INetworkChannel CreateNetworkChannelLua(string name, LuaTable networkChannelHelper)
        {
            // Works like CreateNetworkChannel, but the helper arrives as a Lua table and is turned
            // into an INetworkChannelHelper by Cast before the manager sees it. A null table
            // throws here rather than in the manager.
            return GameFrameworkEntry.GetModule<INetworkManager>().CreateNetworkChannel(name, networkChannelHelper.Cast<INetworkChannelHelper>());
        }

        /// <summary>
        /// 销毁网络频道。
        /// </summary>
        /// <param name="name">网络频道名称。</param>
        /// <returns></returns>
        public bool DestroyNetworkChannel(string name)
        {
            return GameFrameworkEntry.GetModule<INetworkManager>().DestroyNetworkChannel(name);
        }

        private void Start()
        {
            m_EventComponent = GameEntry.GetComponent<EventComponent>();
            // The module is fetched once here, and the handlers stay subscribed to that instance.
            INetworkManager networkManager = GameFrameworkEntry.GetModule<INetworkManager>();
            networkManager.NetworkConnected += OnNetworkConnected;
            networkManager.NetworkClosed += OnNetworkClosed;
            networkManager.NetworkSendPacket += OnNetworkSendPacket;
            networkManager.NetworkMissHeartBeat += OnNetworkMissHeartBeat;
            networkManager.NetworkError += OnNetworkError;
            networkManager.NetworkCustomError += OnNetworkCustomError;
        }

        /// <summary>
        /// Each handler below follows one pattern. The core args go to the constructor of the
        /// Unity-side args class, and the result is fired through the event component with this
        /// component, not the manager, as the sender.
        /// </summary>
        private void OnNetworkConnected(object sender, GameFramework.Network.NetworkConnectedEventArgs e)
        {
            m_EventComponent.Fire(this, new NetworkConnectedEventArgs(e));
        }

        private void OnNetworkClosed(object sender, GameFramework.Network.NetworkClosedEventArgs e)
        {
            m_EventComponent.Fire(this, new NetworkClosedEventArgs(e));
        }

        private void OnNetworkSendPacket(object sender, GameFramework.Network.NetworkSendPacketEventArgs e)
        {
            m_EventComponent.Fire(this, new NetworkSendPacketEventArgs(e));
        }

        private void OnNetworkMissHeartBeat(object sender, GameFramework.Network.NetworkMissHeartBeatEventArgs e)
        {
            m_EventComponent.Fire(this, new NetworkMissHeartBeatEventArgs(e));
        }

        private void OnNetworkError(object sender, GameFramework.Network.NetworkErrorEventArgs e)
        {
            m_EventComponent.Fire(this, new NetworkErrorEventArgs(e));
        }

        private void OnNetworkCustomError(object sender, GameFramework.Network.NetworkCustomErrorEventArgs e)
        {
            m_EventComponent.Fire(this, new NetworkCustomErrorEventArgs(e));
        }
    }
}
