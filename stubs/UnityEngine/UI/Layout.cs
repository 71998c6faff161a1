// Stand-in for the Unity engine's UI layout (UnityEngine.UI GridLayoutGroup, LayoutElement,
// LayoutUtility): the components hold their settings; LayoutUtility reads an element's preferred size.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GridLayoutGroup : UIBehaviour
    {
        public enum Constraint
        {
            Flexible = 0,
            FixedColumnCount = 1,
            FixedRowCount = 2,
        }

        public Vector2 cellSize = new Vector2(100f, 100f);

        public Constraint constraint = Constraint.Flexible;
    }

    public class LayoutElement : UIBehaviour
    {
        /// <summary>
        /// The preferred width, or -1 when the element does not set one.
        /// </summary>
        public float preferredWidth = -1f;
    }

    public static class LayoutUtility
    {
        /// <summary>
        /// The preferred width its LayoutElement sets, or else the width of the rect.
        /// </summary>
        public static float GetPreferredWidth(RectTransform rect)
        {
            LayoutElement element = rect.GetComponent<LayoutElement>();
            return element != null && element.preferredWidth >= 0f ? element.preferredWidth : rect.sizeDelta.x;
        }
    }
}
