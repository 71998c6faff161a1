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
        /// 获取网络频道数量。
        /// </summary>
        public int NetworkChannelCount
        {
            get
            {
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
    }
}
