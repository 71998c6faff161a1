/*
 * A scroll list item that keeps its own scroll value and, on each Drag, asks the parent ScrollFlow
 * to map that value to an x position, an alpha and a scale.
 */
namespace UnityEngine.UI.Extension
{

    /// <summary>
    /// Item to scroll
    /// </summary>
    public class ScrollFlow_Item : MonoBehaviour
    {
        private ScrollFlow parent;

        [HideInInspector]
        public RectTransform rect;
        private Image img;
        public float v;

        private Vector3 localPos;
        private Vector3 localScale;
        public float sv;

        private Color color;

        /// <summary>
        /// Init must run before Drag, which uses the rect, image and parent set here; the image's
        /// starting color is kept so that only its alpha changes.
        /// </summary>
        public void Init(ScrollFlow _parent, Transform trans)
        {
            rect = trans.GetComponent<RectTransform>();
            img = GetComponent<Image>();
            parent = _parent;
            color = img.color;
        }

        public void Drag(float value)
        {
            v += value;

            localPos = rect.localPosition;
            localPos.x = parent.GetPosition(v);
            rect.localPosition = localPos;

            color.a = parent.GetApa(v);
            img.color = color;

            sv = parent.GetScale(v);

            localScale.x = sv;
            localScale.y = sv;
            localScale.z = 1;
            rect.localScale = localScale;
        }
    }
}
