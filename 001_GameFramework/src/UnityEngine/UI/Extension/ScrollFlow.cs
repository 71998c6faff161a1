using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extension
{
    /// <summary>
    /// Lays out its items along x by each item's running value v: the centre (v = 0.5) is at x = 0,
    /// fully opaque and at MaxScale; alpha and scale fall off linearly towards v = 0 and v = 1.
    /// On start it takes the ScrollFlow_Items among its children and lays each out at its own v; a drag
    /// moves them all by the drag's x distance, and the end of a drag calls onMoveEndHandler with the item
    /// nearest the centre.
    /// </summary>
    public class ScrollFlow : MonoBehaviour
    {
        public float Width = 500f;
        public float MaxScale = 1f;
        public float MinScale = 0.5f;

        public Action<ScrollFlow_Item> onMoveEndHandler;

        private readonly List<ScrollFlow_Item> m_Items = new List<ScrollFlow_Item>();

        private void Start()
        {
            foreach (Transform child in transform)
            {
                ScrollFlow_Item item = child.GetComponent<ScrollFlow_Item>();
                if (item != null)
                {
                    item.Init(this, child);
                    item.Drag(0f);
                    m_Items.Add(item);
                }
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            foreach (ScrollFlow_Item item in m_Items)
            {
                item.Drag(eventData.delta.x / Width);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            ScrollFlow_Item center = null;
            foreach (ScrollFlow_Item item in m_Items)
            {
                if (center == null || Mathf.Abs(item.v - 0.5f) < Mathf.Abs(center.v - 0.5f))
                {
                    center = item;
                }
            }

            if (onMoveEndHandler != null && center != null)
            {
                onMoveEndHandler(center);
            }
        }

        public float GetPosition(float v)
        {
            return (v - 0.5f) * Width;
        }

        public float GetApa(float v)
        {
            return Mathf.Clamp01(1f - Mathf.Abs(v - 0.5f) * 2f);
        }

        public float GetScale(float v)
        {
            return Mathf.Lerp(MinScale, MaxScale, GetApa(v));
        }
    }
}
