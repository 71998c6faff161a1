/*
 * Tracks scene assets in three name lists (loading, loaded and unloading) and rejects a load or
 * unload while another operation on the same name is still pending. Loads and unloads run
 * asynchronously through the engine's SceneManager. Their completion callbacks move names between
 * the lists and refresh the cached main camera. A scene name is taken from the file name of the
 * asset path, and only paths under Assets/ that end in .unity are accepted.
 */
using GameFramework;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 场景组件。Scene assets (Assets/…/Name.unity) load beside the framework's scene and unload through the
    /// engine's scene manager; the main camera is looked up again whenever one has loaded or unloaded.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class SceneComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Holds a name from the completion of its load until the completion of its unload, so
        /// while it unloads it is also in m_UnloadingSceneAssetNames.
        /// </summary>
        private readonly List<string> m_LoadedSceneAssetNames = new List<string>();
        /// <summary>
        /// Names whose additive load has started but not completed; the load callback removes them.
        /// </summary>
        private readonly List<string> m_LoadingSceneAssetNames = new List<string>();
        private readonly List<string> m_UnloadingSceneAssetNames = new List<string>();
        /// <summary>
        /// Camera.main as of the last refresh; null when no loaded scene has a camera tagged as
        /// main.
        /// </summary>
        private Camera m_MainCamera = null;

        /// <summary>
        /// 获取当前场景主摄像机。
        /// </summary>
        public Camera MainCamera
        {
            get
            {
                return m_MainCamera;
            }
        }

        private void Start()
        {
            // Caches the camera that exists before this component loads any scene.
            m_MainCamera = Camera.main;
        }

        /// <summary>
        /// 获取场景名称。
        /// </summary>
        /// <param name="assetName">场景资源名称。</param>
        /// <returns>场景名称；场景资源名称不合法时为空。</returns>
        public static string GetSceneName(string assetName)
        {
            // Example: "Assets/Scenes/Menu.unity" passes and yields "Menu", while
            // "Scenes/Menu.unity" or "Assets/Menu.prefab" fails.
            if (string.IsNullOrEmpty(assetName) || !assetName.StartsWith("Assets/") || !assetName.EndsWith(".unity"))
            {
                Log.Error(string.Format("Scene asset name '{0}' is invalid.", assetName));
                // Callers take null to mean an invalid name.
                return null;
            }

            return Path.GetFileNameWithoutExtension(assetName);
        }

        /// <summary>
        /// 获取场景是否已加载。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        /// <returns>场景是否已加载。</returns>
        public bool SceneIsLoaded(string sceneAssetName)
        {
            return m_LoadedSceneAssetNames.Contains(sceneAssetName);
        }

        /// <summary>
        /// 获取已加载场景的资源名称。
        /// </summary>
        /// <returns>已加载场景的资源名称。</returns>
        public string[] GetLoadedSceneAssetNames()
        {
            return m_LoadedSceneAssetNames.ToArray();
        }

        /// <summary>
        /// 获取场景是否正在加载。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        /// <returns>场景是否正在加载。</returns>
        public bool SceneIsLoading(string sceneAssetName)
        {
            return m_LoadingSceneAssetNames.Contains(sceneAssetName);
        }

        /// <summary>
        /// 获取正在加载场景的资源名称。
        /// </summary>
        /// <returns>正在加载场景的资源名称。</returns>
        public string[] GetLoadingSceneAssetNames()
        {
            return m_LoadingSceneAssetNames.ToArray();
        }

        /// <summary>
        /// 获取场景是否正在卸载。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        /// <returns>场景是否正在卸载。</returns>
        public bool SceneIsUnloading(string sceneAssetName)
        {
            return m_UnloadingSceneAssetNames.Contains(sceneAssetName);
        }

        /// <summary>
        /// 获取正在卸载场景的资源名称。
        /// </summary>
        /// <returns>正在卸载场景的资源名称。</returns>
        public string[] GetUnloadingSceneAssetNames()
        {
            return m_UnloadingSceneAssetNames.ToArray();
        }

        /// <summary>
        /// 加载场景。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        public void LoadScene(string sceneAssetName)
        {
            LoadScene(sceneAssetName, null);
        }

        /// <summary>
        /// 加载场景：场景加在框架场景之旁。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void LoadScene(string sceneAssetName, object userData)
        {
            string sceneName = GetSceneName(sceneAssetName);
            // GetSceneName has already logged the invalid name, so the request is dropped without
            // throwing.
            if (sceneName == null)
            {
                return;
            }

            // Runs before the loaded check, so a name that is being unloaded reports that state
            // rather than "already loaded".
            CheckIdle(sceneAssetName);
            if (SceneIsLoaded(sceneAssetName))
            {
                throw new GameFrameworkException(string.Format("Scene asset '{0}' is already loaded.", sceneAssetName));
            }

            // Added before the operation starts, so a second LoadScene for the same name in the
            // same frame hits CheckIdle and throws.
            m_LoadingSceneAssetNames.Add(sceneAssetName);
            // Additive mode keeps the scenes already open. The engine gets only the file name, so
            // the scene is looked up by name.
            SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive).completed += operation =>
            {
                m_LoadingSceneAssetNames.Remove(sceneAssetName);
                m_LoadedSceneAssetNames.Add(sceneAssetName);
                // Refreshed after each completed load so MainCamera can pick up a camera that the
                // new scene brings.
                m_MainCamera = Camera.main;
            };
        }

        /// <summary>
        /// 卸载场景。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        public void UnloadScene(string sceneAssetName)
        {
            UnloadScene(sceneAssetName, null);
        }

        /// <summary>
        /// 卸载场景。
        /// </summary>
        /// <param name="sceneAssetName">场景资源名称。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void UnloadScene(string sceneAssetName, object userData)
        {
            CheckIdle(sceneAssetName);
            // A name only reaches the loaded list after passing GetSceneName in LoadScene, so the
            // GetSceneName call below cannot return null.
            if (!SceneIsLoaded(sceneAssetName))
            {
                throw new GameFrameworkException(string.Format("Scene asset '{0}' is not loaded yet.", sceneAssetName));
            }

            // The name stays in the loaded list until the unload completes, so SceneIsLoaded
            // returns true during the unload.
            m_UnloadingSceneAssetNames.Add(sceneAssetName);
            SceneManager.UnloadSceneAsync(GetSceneName(sceneAssetName)).completed += operation =>
            {
                m_UnloadingSceneAssetNames.Remove(sceneAssetName);
                m_LoadedSceneAssetNames.Remove(sceneAssetName);
                // Refreshed after the unload because the removed scene may have held the main
                // camera.
                m_MainCamera = Camera.main;
            };
        }

        /// <summary>
        /// Throws when the name already has a load or unload in flight.
        /// </summary>
        private void CheckIdle(string sceneAssetName)
        {
            if (SceneIsUnloading(sceneAssetName))
            {
                throw new GameFrameworkException(string.Format("Scene asset '{0}' is being unloaded.", sceneAssetName));
            }

            if (SceneIsLoading(sceneAssetName))
            {
                throw new GameFrameworkException(string.Format("Scene asset '{0}' is being loaded.", sceneAssetName));
            }
        }
    }
}
