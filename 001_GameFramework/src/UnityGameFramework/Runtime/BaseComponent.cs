/*
 * Sets up the framework's global helpers in Awake, in a fixed order: the log helper first, with
 * its level applied before it is registered with Log, then the file loader agent helper and the
 * local storage helper, and, in editor resource mode, the resource manager's read-only path. It
 * then advances the framework every frame. On destroy it shuts the framework down before closing
 * the log helper and clearing it from Log, so messages logged during shutdown still have a helper
 * to reach.
 */
using GameFramework;
using GameFramework.FileSystem;
using GameFramework.Localstorage;
using GameFramework.Resource;
using System.IO;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 基础组件。It sets the log, file loader agent and local storage helpers, polls the framework every frame and shuts it down when destroyed.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class BaseComponent : GameFrameworkComponent
    {
        [SerializeField]
        private bool m_EditorResourceMode = true;

        [SerializeField]
        private LogLevel m_LogLevel = LogLevel.Debug;

        /// <summary>
        /// Created in Awake and used by the LogLevel setter and OnDestroy, so it is null until
        /// Awake has run.
        /// </summary>
        private LogHelper m_LogHelper = null;

        /// <summary>
        /// 获取或设置是否使用编辑器资源模式（仅编辑器内有效）。
        /// </summary>
        public bool EditorResourceMode
        {
            get
            {
                return m_EditorResourceMode;
            }
            set
            {
                m_EditorResourceMode = value;
            }
        }

        /// <summary>
        /// 获取或设置日志等级，低于它的日志被丢弃。
        /// </summary>
        public LogLevel LogLevel
        {
            get
            {
                return m_LogLevel;
            }
            set
            {
                m_LogLevel = value;
                // Only valid after Awake, because m_LogHelper is created there; the new level goes
                // straight to the helper, so filtering changes at once.
                m_LogHelper.SetLogLevel(value);
            }
        }

        /// <summary>
        /// 获取或设置编辑器资源辅助器。
        /// </summary>
        public IResourceManager EditorResourceHelper
        {
            get;
            set;
        }

        protected override void Awake()
        {
            base.Awake();
            m_LogHelper = new LogHelper();
            // The level is applied before Log receives the helper, so the first message is already
            // filtered by it.
            m_LogHelper.SetLogLevel(m_LogLevel);
            Log.SetLogHelper(m_LogHelper);
            GameFrameworkEntry.GetModule<IFileSystemManager>().AddFileLoaderAgentHelper(new DefaultFileLoaderAgentHelper());
            GameFrameworkEntry.GetModule<ILocalstorageManager>().SetLocalstorageHelper(new SqlitestorageHelper());
            if (m_EditorResourceMode)
            {
                // Asset names are files under the project folder, the folder above the data path.
                EditorResourceHelper = GameFrameworkEntry.GetModule<IResourceManager>();
                EditorResourceHelper.SetReadOnlyPath(Path.GetDirectoryName(Application.dataPath));
            }
        }

        private void Update()
        {
            // Both times are passed because the scaled delta is zero while Time.timeScale is 0,
            // but the unscaled delta keeps counting.
            GameFrameworkEntry.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        private void OnDestroy()
        {
            // The framework shuts down first, while the log helper is still registered, and the
            // helper is cleared from Log only after it is closed.
            GameFrameworkEntry.Shutdown();
            m_LogHelper.Shutdown();
            Log.SetLogHelper(null);
        }
    }
}
