/*
 * Checks asset loading from Lua, using scripts from Scripts/Resource and the test's asset folder.
 * PanelProbe is the component stored on the Panel prefab. Its fields show that numbers, enums,
 * object references and private serialized colors are restored from the asset, and Awoken counts
 * Awake calls. One test loads a prefab, a text asset and a missing path, then instantiates the
 * prefab. The other loads one prefab twice and unloads it twice.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class PanelProbe : MonoBehaviour
    {
        public int Count;
        public TextAnchor Mode;
        public GameObject Label;
#pragma warning disable CS0649
        /// <summary>
        /// This field is set only from the prefab's serialized data, so the never-assigned warning
        /// is silenced around it, and Tint exposes it.
        /// </summary>
        [SerializeField]
        private Color m_Tint;
#pragma warning restore CS0649
        public int Awoken;

        public Color Tint => m_Tint;

        private void Awake()
        {
            // Stays 0 on the loaded prefab and becomes 1 on an instantiated copy.
            Awoken++;
        }
    }

    /// <summary>
    /// Because it is declared in Tests, this enum takes precedence over UnityEngine.TextAnchor for
    /// code in this namespace, so Mode uses these two values.
    /// </summary>
    public enum TextAnchor
    {
        Left,
        Right,
    }

    public class ResourceTests : SceneTest
    {
        public ResourceTests() : base("Scripts/Resource")
        {
        }

        [Fact]
        public void LuaLoadsPrefabsAndTextFromTheAssetFolder()
        {
            Scene.Run(1);
            LuaTable main = Main;
            // The third path has no asset, so its load fails.
            main.GetLuaFunction("Load").Call("Assets/Res/Panel.prefab", "Assets/Res/Note.txt", "Assets/Res/Missing.prefab");
            Scene.Run(2);
            // The failure reports 1 and a message naming the missing path.
            Assert.Equal("Loaded Assets/Res/Panel.prefab Panel (UnityEngine.GameObject) user;Loaded Assets/Res/Note.txt Note (UnityEngine.TextAsset) user;"
                + "Failed Assets/Res/Missing.prefab 1 Can not find asset 'Assets/Res/Missing.prefab'.;", main.GetStringField("log"));

            LuaTable assets = main.GetTable<LuaTable>("assets");
            Assert.Equal("hello asset\n", ((TextAsset)assets["Assets/Res/Note.txt"]).text);
            GameObject prefab = (GameObject)assets["Assets/Res/Panel.prefab"];
            PanelProbe probe = prefab.GetComponent<PanelProbe>();
            // Loading does not wake the prefab, so Awoken is still 0.
            Assert.Equal((3, TextAnchor.Right, 0), (probe.Count, probe.Mode, probe.Awoken));
            Assert.Equal(new Color(1f, 0.5f, 0f, 1f), probe.Tint);
            // The Label reference points at the Text object inside the prefab's own hierarchy.
            Assert.Same(prefab.transform.Find("Title/Text").gameObject, probe.Label);
            Assert.False(probe.Label.transform.parent.gameObject.activeSelf);
            Assert.Equal(200f, ((RectTransform)prefab.transform).sizeDelta.x);
            // The loaded prefab is not placed in the scene.
            Assert.Null(GameObject.Find("Panel"));

            PanelProbe clone = UnityEngine.Object.Instantiate(prefab).GetComponent<PanelProbe>();
            // Instantiation runs Awake once and remaps Label to the copy's own child.
            Assert.Equal((1, "Text"), (clone.Awoken, clone.Label.name));
            Assert.NotSame(probe.Label, clone.Label);
        }

        [Fact]
        public void LuaUnloadsAnAssetOnlyAfterItsLastUser()
        {
            Scene.Run(1);
            LuaTable main = Main;
            // The same path is loaded twice, so the asset has two users.
            main.GetLuaFunction("Load").Call("Assets/Res/Panel.prefab", "Assets/Res/Panel.prefab");
            Scene.Run(2);
            GameObject prefab = (GameObject)main.GetTable<LuaTable>("assets")["Assets/Res/Panel.prefab"];

            main.GetLuaFunction("Unload").Call("Assets/Res/Panel.prefab", true);
            Scene.Run(1);
            // Unity's overloaded == reports destroyed objects as null, so this shows the asset is
            // still alive after the first release.
            Assert.True(prefab != null);
            main.GetLuaFunction("Unload").Call("Assets/Res/Panel.prefab", false);
            Scene.Run(1);
            // The second release removes the last user, and the asset is destroyed.
            Assert.True(prefab == null);
        }
    }
}
