/*
 * Gives a UI group a screen-overlay canvas with a scaler and a raycaster, scaling from a 1334x750
 * reference with width and height weighted equally. SetDepth uses the canvas that Awake creates.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityGameFramework.Runtime
{
    public class CanvasUIGroupHelper : UIGroupHelperBase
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
            m_CanvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            m_CanvasScaler.referenceResolution = new Vector2(1334, 750);
            m_CanvasScaler.matchWidthOrHeight = 0.5f;

            m_raycaster = gameObject.AddComponent<GraphicRaycaster>();
        }

        public override void SetDepth(int depth)
        {
            // A higher depth draws above groups with lower sorting orders on other overlay
            // canvases.
            m_Canvas.sortingOrder = depth;
        }
    }
}
