/*
 * Builds a screen-overlay canvas for a UI group whose scaler switches between width and height
 * matching by screen aspect ratio. Awake creates the components and sets the first match.
 * ResetScreenMatch needs the scaler that Awake creates, so it must run after Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityGameFramework.Runtime
{
    public class CanvasUIGroupAutoMatchHelper : UIGroupHelperBase
    {
        public Canvas m_Canvas;

        public CanvasScaler m_CanvasScaler;

        public GraphicRaycaster m_raycaster;

        /// <summary>
        /// Last match value. Ratios strictly between the bounds keep it, so it stays 0.5 until a
        /// bound is crossed, then holds 0 or 1.
        /// </summary>
        private float rate = 0.5f;

        [SerializeField]
        private float m_MinRate = 1.35f;

        [SerializeField]
        private float m_MaxRate = 2.05f;

        public void Awake()
        {
            m_Canvas = gameObject.AddComponent<Canvas>();
            m_Canvas.renderMode = RenderMode.ScreenSpaceOverlay;
            m_Canvas.sortingOrder = 0;

            m_CanvasScaler = gameObject.AddComponent<CanvasScaler>();
            m_raycaster = gameObject.AddComponent<GraphicRaycaster>();

            m_CanvasScaler.matchWidthOrHeight = CalculateRate();
            m_CanvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            m_CanvasScaler.referenceResolution = new Vector2(1334, 750);
        }

        public override void SetDepth(int depth)
        {
            m_Canvas.sortingOrder = depth;
        }

        public void ResetScreenMatch(float maxRate = 2.05f, float minRate = 1.35f)
        {
            m_MaxRate = maxRate;
            m_MinRate = minRate;
            m_CanvasScaler.matchWidthOrHeight = CalculateRate();
        }

        float CalculateRate()
        {
            var aspectRatio = (float)Screen.width / (float)Screen.height;
            // For example, 2340x1080 gives 2.17, which is at least 2.05, so 1 (match height);
            // 1024x768 gives 1.33, so 0 (match width); 1920x1080 gives 1.78 and keeps the previous
            // value.
            rate = aspectRatio >= m_MaxRate ? 1 : aspectRatio <= m_MinRate ? 0 : rate;
            return rate;
        }
    }
}
