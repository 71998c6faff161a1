/*
 * Tests that starting the scene registers the framework components, that an event fired through
 * EventComponent is delivered by a later frame and only once, and that log calls reach the engine
 * log filtered by the level set on BaseComponent.
 */
using System;
using GameFramework;
using GameFramework.Event;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class CoreTests : SceneTest
    {
        private sealed class PingEventArgs : GameEventArgs
        {
            public static readonly int EventId = typeof(PingEventArgs).GetHashCode();

            public override int Id => EventId;
        }

        [Fact]
        public void StartRegistersComponentsAndPollsModulesEachFrame()
        {
            EventComponent events = GameEntry.GetComponent<EventComponent>();
            Assert.NotNull(GameEntry.GetComponent<BaseComponent>());
            Assert.NotNull(events);

            int received = 0;
            events.Subscribe(PingEventArgs.EventId, (sender, e) => received++);
            events.Fire(this, new PingEventArgs());
            // Fire only queues the event, so nothing is received until a frame runs; the three
            // further frames show it is not delivered a second time.
            Assert.Equal(0, received);
            Scene.Run(1);
            Assert.Equal(1, received);
            Scene.Run(3);
            Assert.Equal(1, received);
        }

        [Fact]
        public void LogGoesToTheEngineLogByLevel()
        {
            GameEntry.GetComponent<BaseComponent>().LogLevel = LogLevel.Warning;
            Log.Info("dropped {0}", 1);
            Log.Warning("kept {0}", 2);
            Log.Error("failed");
            // A helper starts at the lowest level.
            LogHelper helper = new LogHelper();
            helper.Log(LogLevel.Debug, "detail");
            helper.Shutdown();

            // Info is dropped under the Warning level set on BaseComponent, while the separate
            // helper's Debug line still passes and comes out wrapped in a grey colour tag as a
            // plain Log entry.
            Assert.Equal(new[] { ("kept 2", LogType.Warning), ("failed", LogType.Error), ("<color=#888888>detail</color>", LogType.Log) }, EngineLog.ToArray());
        }
    }
}
