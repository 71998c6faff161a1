/*
 * Runs Lua scripts from the Scripts/Procedure folder inside a loaded scene and checks how they
 * work with the framework. Each test drives one path: the procedure lifecycle, errors raised
 * through the framework and engine logs, calls from Lua into wrapped C# members, or a Lua function
 * turned into C# delegates. It then reads the string field log that the Lua side appends to.
 */
using System;
using GameFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LuaTests : SceneTest
    {
        public LuaTests() : base("Scripts/Procedure")
        {
        }

        [Fact]
        public void EntranceProcedureRunsThroughTheAdapter()
        {
            // The module table is captured before shutdown so its log can still be read
            // afterwards.
            LuaTable main = Main;
            // Two frames of 0.5 seconds each, so both OnUpdate entries show 0.500.
            Scene.Run(2, 0.5f);
            // Shutdown takes the procedure through OnLeave and OnDestroy.
            GameFrameworkEntry.Shutdown();

            Assert.Equal("New;OnInit;OnEnter;OnUpdate true 0.500 0.500;OnUpdate true 0.500 0.500;OnLeave;OnDestroy;", main.GetStringField("log"));
        }

        [Fact]
        public void ErrorsReachLuaOnApplicationError()
        {
            LuaTable main = Main;
            Log.Error("framework failure");
            Debug.LogError("engine failure");
            // Warnings are not forwarded, so this one adds nothing to the log.
            Log.Warning("not an error");

            // Each error reaches Lua once: the framework's own, and the engine's with its stack trace (empty here).
            Assert.Equal("Error framework failure;Error engine failure;", main.GetStringField("log"));
        }

        [Fact]
        public void LuaCallsIntoCSharpThroughWraps()
        {
            LuaTable main = Main;
            // Probe returns the text of the error raised by a call with wrong argument types. The
            // log holds the calls made before it.
            string typeError = main.GetLuaFunction("Probe").Invoke<string>();

            Assert.Equal("Probe 7.0 true Resource (UnityGameFramework.Runtime.ResourceComponent) false false invalid arguments to method: UnityGameFramework.Runtime.ResourceComponent.LoadAsset;", main.GetStringField("log"));
            Assert.Contains("LoadAssetCallbacks", typeError);
        }

        [Fact]
        public void LuaFunctionsStandInForRegisteredDelegates()
        {
            LuaTable main = Main;
            LuaFunction describe = main.GetLuaFunction("Describe");
            LuaTable self = main.GetLuaState().NewTable();
            self["name"] = "self";
            int calls = 0;

            // When bound with self, the Lua function receives that table as its first argument,
            // and its return value becomes the delegate's result: 2 for input 7.
            Func<int, int> withSelf = (Func<int, int>)DelegateFactory.CreateDelegate(typeof(Func<int, int>), describe, self);
            Assert.Equal(2, withSelf(7));
            // A Lua-backed delegate is combined with a plain C# lambda, and calling both runs each
            // part once.
            Action<int> both = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), describe) + (i => calls++);
            both(8);
            // Removing by the Lua function drops only its part, so both(9) runs the lambda alone:
            // no log entry, and calls reaches 2.
            both = (Action<int>)DelegateFactory.RemoveDelegate(both, describe);
            both(9);

            Assert.Equal("Describe self 7;Describe 8;", main.GetStringField("log"));
            Assert.Equal(2, calls);
            // Action<long> is refused with a LuaException.
            Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Action<long>), describe));
        }
    }
}
