/*
 * Gives a UI group a screen-overlay canvas that scales by screen width alone against a 1334x750
 * reference, so taller screens gain vertical canvas space.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityGameFramework.Runtime
{
    public class CanvasUIGroupHelperFixWidth : UIGroupHelperBase
    {
        public Canvas m_Canvas;

        public CanvasScaler m_CanvasScaler;

        public GraphicRaycaster m_raycaster;

        public void Awake()
        {
            m_Canvas = gameObject.AddComponent<Canvas>();
            m_Canvas.renderMode = RenderMode.ScreenSpaceOverlay;
            m_Canvas.sortingOrder = 0;

            m_CanvasScaler = gameObject.AddComponent<CanvasScaler>();
            m_raycaster = gameObject.AddComponent<GraphicRaycaster>();

            m_CanvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            m_CanvasScaler.referenceResolution = new Vector2(1334, 750);
            // For example, on 1024x768 the scale is 1024/1334, about 0.768, so the canvas is about
            // 1000 units tall.
            m_CanvasScaler.matchWidthOrHeight = 0;
        }

        public override void SetDepth(int depth)
        {
            m_Canvas.sortingOrder = depth;
        }
    }
}
