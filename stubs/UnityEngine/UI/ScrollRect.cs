// Stand-in for the Unity engine's scroll view (UnityEngine.UI.ScrollRect): its content is moved along
// x by the horizontal normalized position (0: content's left edge at the view's, 1: right edges meet).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;

        public float horizontalNormalizedPosition
        {
            get
            {
                float range = HorizontalRange;
                return range <= 0f ? 0f : -content.anchoredPosition.x / range;
            }
            set
            {
                content.anchoredPosition = new Vector2(-value * HorizontalRange, content.anchoredPosition.y);
            }
        }

        private float HorizontalRange
        {
            get { return content.sizeDelta.x - ((RectTransform)transform).sizeDelta.x; }
        }
    }
}
