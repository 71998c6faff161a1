/*
 * Horizontal version of LoopScrollRect. It maps the base class's single scroll axis onto x, with
 * the sign flipped, and measures each item's width from the grid cell or from the item's preferred
 * width. UpdateItems adds items at either edge while the content fails to reach the viewport's
 * edge, and removes items once the content overhangs the viewport by more than threshold. This
 * add/remove gap keeps a border item from being created and destroyed on alternate frames.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
 
namespace GameFramework.UI.Extension
{
    [AddComponentMenu("UI/Loop Horizontal Scroll Rect", 50)]
    [DisallowMultipleComponent]
    public class LoopHorizontalScrollRect : LoopScrollRect
    {
        /// <summary>
        /// Size of one item along x, spacing included. With a GridLayoutGroup every item counts as
        /// one cell width; without one, the item's own preferred width is used, so items can differ
        /// in width.
        /// </summary>
        protected override float GetSize(RectTransform item)
        {
            var size = contentSpacing;
            if (m_GridLayout != null)
            {
                size += m_GridLayout.cellSize.x;
            }
            else
            {
                size += LayoutUtility.GetPreferredWidth(item);
            }
            return size;
        }
 
        protected override float GetDimension(Vector2 vector)
        {
            // Content moves left, towards negative x, as the scroll value grows, so the x is
            // negated. GetVector(120) gives (-120, 0), and GetDimension of that gives 120 back.
            return -vector.x;
        }
 
        protected override Vector2 GetVector(float value)
        {
            return new Vector2(-value, 0);
        }
 
        protected override void Awake()
        {
            base.Awake();
 
            directionSign = 1;
 
            var grid = content.GetComponent<GridLayoutGroup>();
            // Only FixedRowCount grids are supported. Any other constraint only logs an error; the
            // component keeps running.
            if (grid != null && grid.constraint != GridLayoutGroup.Constraint.FixedRowCount)
            {
                Debug.LogError("[LoopHorizontalScrollRect] unsupported GridLayoutGroup constraint");
            }
        }
 
        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            // The right edge of the view is past the content, so items are added at the end until
            // their summed widths cover the gap. Example: view max 500, content max 380, items 100
            // wide: after one add the total is 100 and 500 > 480, so add again; the total is 200
            // and 500 > 580 fails, so it stops. A size of 0 means nothing could be added.
            if (viewBounds.max.x > contentBounds.max.x)
            {
                var size = NewItemAtEnd();
                var totalSize = size;
                while (size > 0 && viewBounds.max.x > contentBounds.max.x + totalSize)
                {
                    size = NewItemAtEnd();
                    totalSize += size;
                }
                if (totalSize > 0)
                    changed = true;
            }
            else if (viewBounds.max.x < contentBounds.max.x - threshold)
            {
                var size = DeleteItemAtEnd();
                var totalSize = size;
                while (size > 0 && viewBounds.max.x < contentBounds.max.x - threshold - totalSize)
                {
                    size = DeleteItemAtEnd();
                    totalSize += size;
                }
                if (totalSize > 0)
                    changed = true;
            }
 
            // Mirror of the right-edge logic for the left edge, using NewItemAtStart and
            // DeleteItemAtStart.
            if (viewBounds.min.x < contentBounds.min.x)
            {
                var size = NewItemAtStart();
                var totalSize = size;
                while (size > 0 && viewBounds.min.x < contentBounds.min.x - totalSize)
                {
                    size = NewItemAtStart();
                    totalSize += size;
                }
                if (totalSize > 0)
                    changed = true;
            }
            else if (viewBounds.min.x > contentBounds.min.x + threshold)
            {
                var size = DeleteItemAtStart();
                var totalSize = size;
                while (size > 0 && viewBounds.min.x > contentBounds.min.x + threshold + totalSize)
                {
                    size = DeleteItemAtStart();
                    totalSize += size;
                }
                if (totalSize > 0)
                    changed = true;
            }
 
            // Returns true if any item was added or removed on either side.
            return changed;
        }
    }
}
