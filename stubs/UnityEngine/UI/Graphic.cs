// Stand-in for the Unity engine's UI graphics (UnityEngine.UI): images and text hold their values and draw nothing.
// A graphic marked dirty (SetVerticesDirty, and on enable) has its mesh rebuilt through OnPopulateMesh at
// the end of the frame, as the engine does before it renders the canvases.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField]
        private Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        private static readonly List<Graphic> s_Dirty = new List<Graphic>();

        /// <summary>
        /// The mesh last built, as the engine's canvas renderer holds it.
        /// </summary>
        internal VertexHelper m_Mesh;

        public virtual void SetVerticesDirty()
        {
            if (!s_Dirty.Contains(this))
            {
                s_Dirty.Add(this);
            }
        }

        protected override void OnEnable()
        {
            SetVerticesDirty();
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }

        /// <summary>
        /// Rebuilds the meshes of the dirty graphics that are active.
        /// </summary>
        internal static void RebuildDirty()
        {
            foreach (Graphic graphic in s_Dirty.ToArray())
            {
                s_Dirty.Remove(graphic);
                if (graphic != null && graphic.isActiveAndEnabled)
                {
                    graphic.m_Mesh = new VertexHelper();
                    graphic.OnPopulateMesh(graphic.m_Mesh);
                }
            }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField]
        private string m_Text = string.Empty;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }

    public class InputField : UIBehaviour
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
