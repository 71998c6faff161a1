using LuaInterface;
using System.IO;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// Lua 组件。It runs the game's Lua scripts: on start it creates the Lua state, binds the C# classes,
    /// looks for scripts in its script folder and hands every registered component to Lua in the global
    /// table GameEntry, keyed by class name.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class LuaComponent : GameFrameworkComponent
    {
        [SerializeField]
        private string m_ScriptFolder = "Lua";

        private LuaState m_LuaState = null;

        /// <summary>
        /// 获取 Lua 虚拟机是否已初始化。
        /// </summary>
        public bool isInitialization
        {
            get;
            private set;
        }

        /// <summary>
        /// 加载 Lua 模块。
        /// </summary>
        /// <typeparam name="T">模块返回值的类型。</typeparam>
        /// <param name="module">模块名称。</param>
        /// <returns>模块的返回值。</returns>
        public T Require<T>(string module)
        {
            Initialize();
            return m_LuaState.Require<T>(module);
        }

        /// <summary>
        /// 调用 Lua 全局函数；函数不存在时什么也不做。
        /// </summary>
        /// <param name="funcName">函数名称。</param>
        /// <param name="args">参数。</param>
        public void CallFunction(string funcName, params object[] args)
        {
            Initialize();
            LuaFunction function = m_LuaState.GetFunction(funcName);
            if (function != null)
            {
                function.Call(args);
                function.Dispose();
            }
        }

        private void Start()
        {
            Initialize();
        }

        /// <summary>
        /// Creates the Lua state once; by then every component of the scene has registered in its Awake.
        /// </summary>
        private void Initialize()
        {
            if (isInitialization)
            {
                return;
            }

            m_LuaState = new LuaState();
            LuaBinder.Bind(m_LuaState);
            m_LuaState.AddSearchPath(Path.GetFullPath(m_ScriptFolder));
            LuaTable gameEntry = m_LuaState.NewTable();
            foreach (GameFrameworkComponent component in GameEntry.GetAllComponents())
            {
                gameEntry[component.GetType().Name] = component;
            }

            m_LuaState["GameEntry"] = gameEntry;
            isInitialization = true;
        }

        private void OnDestroy()
        {
            if (isInitialization)
            {
                isInitialization = false;
                m_LuaState.Dispose();
                m_LuaState = null;
            }
        }
    }
}
