/*
 * Sends framework log messages to the Unity console by level and passes errors on to a Lua
 * handler. The constructor subscribes to the engine's log event, so errors and exceptions raised
 * anywhere in Unity come back through Log as Fatal; Shutdown removes that subscription. The
 * isLogging flag marks the moment Log itself writes an error, so that error is not fed back a
 * second time.
 */
using GameFramework;
using System;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace UnityGameFramework.Runtime
{
    internal class LogHelper : ILogHelper
    {
        /// <summary>
        /// Fetched on the first error and cached; if the component is missing it is looked up again
        /// on each later error.
        /// </summary>
        private LuaComponent lua;
        private LogLevel m_Level;
        private bool isSubmit = true;
        private bool isLogging;
        public LogHelper()
        {
            // The handler stays attached until Shutdown is called.
            Application.logMessageReceived += onLogMessageReceived;
        }

        public void Shutdown()
        {
            Application.logMessageReceived -= onLogMessageReceived;
        }
        public  void SetLogSubmit(bool isSubmit)
        {
            this.isSubmit = isSubmit;
        }
        public void Log(LogLevel level, object message)
        {
            // Levels below m_Level are dropped.
            if (level < m_Level)
            {
                return;
            }

            switch (level)
            {
                case LogLevel.Debug:
                    UnityEngine.Debug.Log(string.Format("<color=#888888>{0}</color>", message.ToString()));
                    break;

                case LogLevel.Info:
                    UnityEngine.Debug.Log(message.ToString());
                    break;

                case LogLevel.Warning:
                    UnityEngine.Debug.LogWarning(message.ToString());
                    break;

                case LogLevel.Error:
                case LogLevel.Fatal:
                    // The engine hands this error back to onLogMessageReceived, which skips it.
                    isLogging = true;
                    UnityEngine.Debug.LogError(message.ToString());
                    isLogging = false;
                    if (lua == null)
                    {
                        lua = GameEntry.GetComponent<LuaComponent>();
                    }
                    // Errors raised before Lua reports initialization reach only the console.
                    if (lua != null && lua.isInitialization)
                    {
                        lua.CallFunction("OnApplicationError", message);
                    }
                    break;
                default:
                    throw new GameFrameworkException(message.ToString());
            }
        }

        /// <summary>
        /// 设置Log等级
        /// </summary>
        public void SetLogLevel(LogLevel level)
        {
            m_Level = level;
        }

        void onLogMessageReceived(string logMessage, string stackTrace, LogType logType)
        {
            // Only errors and exceptions not written by Log itself are re-logged, with the stack
            // trace appended to the message.
            if (!isLogging && (logType == LogType.Error || logType == LogType.Exception))
            {
                Log(LogLevel.Fatal, logMessage + stackTrace);
            }
        }
    }
}
