using System;
using System.Collections.Generic;
using System.IO;
using Example;
using LuaInterface;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Loads the example's first scene for one test and unloads it afterwards; records the engine log.
    /// </summary>
    public abstract class SceneTest : IDisposable
    {
        protected readonly List<(string Message, LogType Type)> EngineLog = new List<(string, LogType)>();

        /// <param name="scripts">The Lua script folder, under the test output folder; its Main module is the entrance procedure.</param>
        protected SceneTest(string scripts = "Lua")
        {
            Application.logMessageReceived += OnLog;
            Scene = GameScene.Load(Path.Combine(AppContext.BaseDirectory, scripts));
        }

        protected GameScene Scene { get; }

        /// <summary>
        /// The entrance procedure's Lua module table, as the Lua component loaded it.
        /// </summary>
        protected LuaTable Main
        {
            get { return GameEntry.GetComponent<LuaComponent>().Require<LuaTable>("Main"); }
        }

        public virtual void Dispose()
        {
            Scene.Quit();
            Application.logMessageReceived -= OnLog;
        }

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            EngineLog.Add((condition, type));
        }
    }
}
