// Stand-in for the Unity engine's scene management: the loaded scenes and their root objects. The host's
// first scene is loaded and active from the start; objects created at run time are in the active scene,
// assets in none.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal readonly SceneManager.LoadedScene m_Scene;

        internal Scene(SceneManager.LoadedScene scene)
        {
            m_Scene = scene;
        }

        public string name
        {
            get { return m_Scene?.Name; }
        }

        public bool isLoaded
        {
            get { return m_Scene != null && SceneManager.s_Scenes.Contains(m_Scene); }
        }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            if (isLoaded && m_Scene == SceneManager.s_Active)
            {
                foreach (GameObject go in GameObject.s_All)
                {
                    if (go.transform.parent == null && go.InScene)
                    {
                        roots.Add(go);
                    }
                }
            }

            return roots.ToArray();
        }
    }

    public static partial class SceneManager
    {
        internal sealed class LoadedScene
        {
            internal string Name;
        }

        internal static readonly List<LoadedScene> s_Scenes = new List<LoadedScene> { new LoadedScene { Name = "Game" } };
        internal static LoadedScene s_Active = s_Scenes[0];

        public static int sceneCount
        {
            get { return s_Scenes.Count; }
        }

        public static Scene GetSceneAt(int index)
        {
            return new Scene(s_Scenes[index]);
        }
    }
}
