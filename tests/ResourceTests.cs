using System;
using GameFramework.Resource;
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
        [SerializeField]
        private Color m_Tint;
#pragma warning restore CS0649
        public int Awoken;

        public Color Tint => m_Tint;

        private void Awake()
        {
            Awoken++;
        }
    }

    public enum TextAnchor
    {
        Left,
        Right,
    }

    public class ResourceTests : SceneTest
    {
        private object m_Loaded;
        private string m_Failure;

        private void Load(string assetName)
        {
            m_Loaded = null;
            m_Failure = null;
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(assetName, new LoadAssetCallbacks(
                (name, asset, duration, userData) => m_Loaded = asset,
                (name, status, message, userData) => m_Failure = status + ": " + message), this);
            for (int i = 0; i < 100 && m_Loaded == null && m_Failure == null; i++)
            {
                Scene.Run(1);
            }
        }

        [Fact]
        public void LoadAssetDecodesPrefabsAndTextFromTheAssetFolder()
        {
            Scene.Run(1);
            Load("Assets/Res/Panel.prefab");
            Assert.Null(m_Failure);
            GameObject prefab = Assert.IsType<GameObject>(m_Loaded);
            PanelProbe probe = prefab.GetComponent<PanelProbe>();
            Assert.Equal((3, TextAnchor.Right, 0), (probe.Count, probe.Mode, probe.Awoken));
            Assert.Equal(new Color(1f, 0.5f, 0f, 1f), probe.Tint);
            Assert.Same(prefab.transform.Find("Title/Text").gameObject, probe.Label);
            Assert.False(probe.Label.transform.parent.gameObject.activeSelf);
            Assert.Equal(200f, ((RectTransform)prefab.transform).sizeDelta.x);
            Assert.Null(GameObject.Find("Panel"));

            PanelProbe clone = UnityEngine.Object.Instantiate(prefab).GetComponent<PanelProbe>();
            Assert.Equal((1, "Text"), (clone.Awoken, clone.Label.name));
            Assert.NotSame(probe.Label, clone.Label);

            Load("Assets/Res/Note.txt");
            Assert.Equal("hello asset\n", Assert.IsType<TextAsset>(m_Loaded).text);
            GameEntry.GetComponent<ResourceComponent>().UnloadAsset(m_Loaded);

            Load("Assets/Res/Missing.prefab");
            Assert.Null(m_Loaded);
            Assert.Equal("NotExist: Can not find asset 'Assets/Res/Missing.prefab'.", m_Failure);
        }
    }
}
