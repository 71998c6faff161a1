// Stand-in for the Unity engine's player loop and static services (Time, Application, Debug, Screen).
// The host program drives frames through Engine.Tick and sets the paths and screen size.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The frame driver the host calls: Start once, then Update and LateUpdate on every active behaviour.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        private static readonly List<(Object, float)> s_ToDestroy = new List<(Object, float)>();

        public static void Tick(float deltaTime)
        {
            Time.Advance(deltaTime);
            AsyncOperation.Step();
            foreach (Behaviour behaviour in s_Behaviours.ToArray())
            {
                if (!behaviour.m_Started && behaviour.m_IsEnabledInLoop)
                {
                    behaviour.m_Started = true;
                    Lifecycle.Call(behaviour, "Start");
                }
            }

            foreach (string message in new[] { "Update", "LateUpdate" })
            {
                foreach (Behaviour behaviour in s_Behaviours.ToArray())
                {
                    if (behaviour.m_IsEnabledInLoop && behaviour.m_Started)
                    {
                        Lifecycle.Call(behaviour, message);
                    }
                }
            }

            UI.Graphic.RebuildDirty();
            foreach ((Object obj, float at) in s_ToDestroy.ToArray())
            {
                if (at <= Time.time)
                {
                    s_ToDestroy.Remove((obj, at));
                    obj.DestroyNow();
                }
            }
        }

        /// <summary>
        /// Quits the player: every object still in the scene is destroyed, roots in creation order.
        /// </summary>
        public static void Quit()
        {
            foreach (Behaviour behaviour in s_Behaviours.ToArray())
            {
                Lifecycle.Call(behaviour, "OnApplicationQuit");
            }

            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go.transform.parent == null && go.InScene)
                {
                    go.DestroyNow();
                }
            }

            s_ToDestroy.Clear();
        }

        /// <summary>
        /// Sets a component's serialized field by name, as the engine does when it loads a scene or prefab.
        /// </summary>
        public static void SetSerializedField(object target, string fieldName, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                System.Reflection.FieldInfo field = type.GetField(fieldName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }

            throw new MissingFieldException(target.GetType().FullName, fieldName);
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            s_ToDestroy.Add((obj, Time.time + delay));
        }
    }

    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float unscaledTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        /// <summary>
        /// realtimeSinceStartup advances only by the delta passed to Engine.Tick, unlike Unity,
        /// where it follows the real clock whether or not frames run.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }

        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float delta)
        {
            unscaledDeltaTime = delta;
            deltaTime = delta * timeScale;
            unscaledTime += delta;
            realtimeSinceStartup += delta;
            time += deltaTime;
        }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception,
    }

    public enum RuntimePlatform
    {
        WindowsPlayer,
        OSXPlayer,
        LinuxPlayer,
        IPhonePlayer,
        Android,
        WindowsEditor,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public delegate void LowMemoryCallback();

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// In Unity these paths are read-only and set by the platform; here the host assigns them,
        /// and each defaults to the system temp folder.
        /// </summary>
        public static string persistentDataPath { get; set; } = System.IO.Path.GetTempPath();

        public static string temporaryCachePath { get; set; } = System.IO.Path.GetTempPath();

        public static string streamingAssetsPath { get; set; } = System.IO.Path.GetTempPath();

        public static string dataPath { get; set; } = System.IO.Path.GetTempPath();

        /// <summary>
        /// Settable here and LinuxPlayer by default; in Unity, platform is read-only and reports
        /// the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        private static bool s_Dispatching;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (s_Dispatching)
            {
                return;
            }

            s_Dispatching = true;
            try
            {
                logMessageReceived?.Invoke(condition, stackTrace, type);
            }
            finally
            {
                s_Dispatching = false;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message?.ToString(), string.Empty);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message?.ToString(), string.Empty);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message?.ToString(), string.Empty);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }

        private static void Write(LogType type, string message, string stackTrace)
        {
            (type == LogType.Log ? Console.Out : Console.Error).WriteLine("[{0}] {1}", type, message);
            Application.RaiseLog(message, stackTrace, type);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Unity's Screen.width and height are read-only and report the real screen; here they are
        /// plain settable values that start at 1920 by 1080.
        /// </summary>
        public static int width { get; set; } = 1920;

        public static int height { get; set; } = 1080;
    }
}
