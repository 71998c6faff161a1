// Stand-in for the Poco SDK's node model (AbstractDumper, AbstractNode, UnityNode): the UI query side of the
// test automation SDK, which reads the scene's objects as nodes with attributes.
using System.Collections.Generic;
using UnityEngine;

namespace Poco
{
    public abstract class AbstractDumper
    {
        /// <summary>
        /// The root node of the objects that the condition selects.
        /// </summary>
        public abstract AbstractNode getRoot(string cond);
    }

    public abstract class AbstractNode
    {
        public abstract List<AbstractNode> getChildren();
    }

    /// <summary>
    /// A GameObject as a node.
    /// </summary>
    public class UnityNode : AbstractNode
    {
        private readonly GameObject m_GameObject;

        public UnityNode(GameObject obj)
        {
            m_GameObject = obj;
        }

        public override List<AbstractNode> getChildren()
        {
            List<AbstractNode> children = new List<AbstractNode>();
            foreach (Transform child in m_GameObject.transform)
            {
                children.Add(new UnityNode(child.gameObject));
            }

            return children;
        }

        /// <summary>
        /// The attributes a query can name: name, type (the first component's type after the Transform, or
        /// "GameObject"), tag, layer and _instanceId.
        /// </summary>
        public Dictionary<string, object> enumerateAttrs()
        {
            Component[] components = m_GameObject.GetComponents<Component>();
            return new Dictionary<string, object>
            {
                { "name", m_GameObject.name },
                { "type", components.Length > 1 ? components[1].GetType().Name : "GameObject" },
                { "tag", m_GameObject.tag },
                { "layer", m_GameObject.layer },
                { "_instanceId", m_GameObject.GetInstanceID() },
            };
        }
    }
}
