/*
 * Checks the query syntax of Poco's UnityDumper on a hierarchy built fresh for each test: UI, then
 * Panel, then two Item objects (the second tagged Gift) and a Label. Query dumps from a root
 * chosen by the condition string. It maps each returned node back to its GameObject through the
 * _instanceId attribute, keeping the dump's order. The second test adds a light, particles, a mesh
 * and an inactive label to see which objects the dump leaves out.
 */
using System.Collections.Generic;
using System.Linq;
using Poco;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class UiQueryTests : SceneTest
    {
        private readonly GameObject m_Panel;
        private readonly GameObject[] m_Items;
        private readonly GameObject m_Label;

        public UiQueryTests()
        {
            GameObject ui = new GameObject("UI");
            m_Panel = Child(ui, "Panel");
            m_Items = new[] { Child(m_Panel, "Item"), Child(m_Panel, "Item") };
            m_Items[1].tag = "Gift";
            m_Label = Child(m_Panel, "Label");
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        private static GameObject[] Query(string cond)
        {
            List<AbstractNode> nodes = new UnityDumper().getRoot(cond).getChildren();
            // Single throws unless exactly one object in GameObject.s_All has the node's id.
            return nodes.Select(n => GameObject.s_All.Single(go => go.GetInstanceID() == (int)((UnityNode)n).enumerateAttrs()["_instanceId"])).ToArray();
        }

        [Fact]
        public void FindsObjectsByNamePathChildIndexAndAttributes()
        {
            Assert.Equal(new[] { m_Label }, Query("UI>Label"));
            Assert.Equal(m_Items, Query("Panel/Item"));
            Assert.Equal(new[] { m_Items[1] }, Query("Panel/Item[1]"));
            Assert.Equal(new[] { m_Items[0], m_Items[1], m_Label }, Query("Panel/"));
            // "[i]" takes the i-th child of the object the step is tried on: here UI's first child.
            Assert.Equal(new[] { m_Label }, Query("UI>[2]"));
            Assert.Equal(new[] { m_Items[1] }, Query("Item&tag=Gift"));
            Assert.Equal(new[] { m_Items[1] }, Query("UI>name=Item&tag=Gift&layer=0"));
            // The expected result is the second Item, the sibling just before Label.
            Assert.Equal(new[] { m_Items[1] }, Query("Label-"));
            // The first Item has no Label below it; the step it took is not lost for its siblings.
            Assert.Empty(Query("Item>Label"));
            // An empty condition lists the scene's root objects.
            Assert.Equal(new[] { "Game Framework", "UI" }, Query("").Select(go => go.name));

            GameObject copy = Object.Instantiate(m_Label, m_Panel.transform);
            Assert.Equal(new[] { copy }, Query("Label(Clone)"));
            m_Label.name = "Poster";
            // The next query sees the rename.
            Assert.Equal(new[] { m_Label }, Query("UI>Poster"));
        }

        [Fact]
        public void SkipsHiddenObjects()
        {
            GameObject lamp = Child(m_Panel, "Lamp");
            lamp.AddComponent<Light>();
            Child(lamp, "Bulb");
            GameObject smoke = Child(m_Panel, "Smoke");
            smoke.AddComponent<ParticleSystem>();
            smoke.AddComponent<ParticleSystemRenderer>();
            GameObject mesh = Child(m_Panel, "Mesh");
            mesh.AddComponent<MeshRenderer>();
            m_Label.SetActive(false);

            Assert.Empty(Query("Panel>Label"));
            Assert.Empty(Query("Lamp"));
            Assert.Empty(Query("Bulb"));
            Assert.Empty(Query("Smoke"));
            Assert.Empty(Query("Mesh"));
            new GameObject("Camera").AddComponent<Camera>();
            // Once a Camera exists, the mesh object is found.
            Assert.Equal(new[] { mesh }, Query("Mesh"));
        }
    }
}
