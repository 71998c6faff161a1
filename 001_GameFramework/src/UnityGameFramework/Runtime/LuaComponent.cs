using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// Lua 组件。
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class LuaComponent : GameFrameworkComponent
    {
        /// <summary>
        /// 获取 Lua 虚拟机是否已初始化。
        /// </summary>
        public bool isInitialization
        {
            get;
            private set;
        }

        /// <summary>
        /// 调用 Lua 全局函数。
        /// </summary>
        /// <param name="funcName">函数名称。</param>
        /// <param name="args">参数。</param>
        public void CallFunction(string funcName, params object[] args)
        {
        }
    }
}
