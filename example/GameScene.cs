using System;
using System.IO;
using UnityEngine;
using UnityEngine.Audio;
using UnityGameFramework.Runtime;

namespace Example
{
    /// <summary>
    /// The game's first scene, built the way the engine loads it: the framework's objects with their
    /// components and settings, each object woken once its settings are in place.
    /// </summary>
    public sealed class GameScene
    {
        private GameScene(GameObject root)
        {
            Root = root;
        }

        public GameObject Root { get; private set; }

        /// <summary>
        /// Builds the scene. The script folder is where the Lua component looks for the game's scripts;
        /// its Main module is the entrance procedure.
        /// </summary>
        public static GameScene Load(string scriptFolder)
        {
            Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
            GameObject root = new GameObject("Game Framework");
            root.SetActive(false);
            Add<BaseComponent>(root, "Base");
            Add<EventComponent>(root, "Event");
            Add<ResourceComponent>(root, "Resource");
            Add<UnityGameFramework.Custom.LoopItemComponent>(root, "LoopItem");
            Add<NetworkComponent>(root, "Network");
            Add<DataTableComponent>(root, "Data Table");
            Add<ConfigComponent>(root, "Config");
            Add<LocalizationComponent>(root, "Localization");
            Add<UIComponent>(root, "User Interface");
            Add<EntityComponent>(root, "Entity");
            Add<SoundComponent>(root, "Sound", ("m_AudioMixer", new AudioMixer { name = "Master" }));
            Add<SceneComponent>(root, "Scene");
            Add<LuaComponent>(root, "Lua", ("m_ScriptFolder", scriptFolder));
            Add<ProcedureComponent>(root, "Procedure", ("m_AvailableProcedureNames", new[] { "Main" }), ("m_EntranceProcedureName", "Main"));
            Add<SDKComponent>(root, "SDK");
            root.SetActive(true);
            return new GameScene(root);
        }

        /// <summary>
        /// Runs the given number of frames.
        /// </summary>
        public void Run(int frames, float frameSeconds = 1f / 60f)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Tick(frameSeconds);
            }
        }

        /// <summary>
        /// Unloads the scene: every object is destroyed, which shuts the framework down.
        /// </summary>
        public void Quit()
        {
            Engine.Quit();
        }

        private static T Add<T>(GameObject root, string name, params (string Field, object Value)[] settings) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(root.transform);
            T component = go.AddComponent<T>();
            foreach ((string field, object value) in settings)
            {
                Engine.SetSerializedField(component, field, value);
            }

            return component;
        }
    }
}
