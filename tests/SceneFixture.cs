using System;
using System.Collections.Generic;
using Example;
using UnityEngine;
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

        protected SceneTest()
        {
            Application.logMessageReceived += OnLog;
            Scene = GameScene.Load(AppContext.BaseDirectory + "Lua");
        }

        protected GameScene Scene { get; }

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
