// Stand-in for the Unity engine's asynchronous scene loading (SceneManager.LoadSceneAsync/UnloadSceneAsync
// and the AsyncOperation they return). Scenes are not written, so a loaded scene is empty and joins the
// loaded scenes beside the active one. An operation runs across frames: loaded (progress 0.9) on the next
// frame, done (progress 1, completed raised) on the one after.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive,
    }

    public static partial class SceneManager
    {
        /// <summary>
        /// Loads the scene beside the loaded ones (the project loads scenes additively only).
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return new AsyncOperation(() => s_Scenes.Add(new LoadedScene { Name = sceneName }));
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            LoadedScene scene = s_Scenes.Find(s => s.Name == sceneName && s != s_Active) ?? throw new ArgumentException("Scene to unload is invalid.");
            return new AsyncOperation(() => s_Scenes.Remove(scene));
        }
    }
}

namespace UnityEngine
{
    public partial class AsyncOperation
    {
        private static readonly List<AsyncOperation> s_Running = new List<AsyncOperation>();
        private readonly Action m_Finish;

        internal AsyncOperation(Action finish)
        {
            m_Finish = finish;
            s_Running.Add(this);
        }

        public event Action<AsyncOperation> completed;

        /// <summary>
        /// Runs each operation one frame on: first loaded, then finished.
        /// </summary>
        internal static void Step()
        {
            foreach (AsyncOperation operation in s_Running.ToArray())
            {
                if (operation.progress < 0.9f)
                {
                    operation.progress = 0.9f;
                    continue;
                }

                s_Running.Remove(operation);
                operation.m_Finish();
                operation.progress = 1f;
                operation.isDone = true;
                operation.completed?.Invoke(operation);
            }
        }
    }
}
