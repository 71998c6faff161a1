using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace GameFramework.UI.Extension
{
    /// <summary>
    /// 循环滚动列表。Its own rect is the view; its content holds the items of data indices
    /// [itemTypeStart, itemTypeEnd) one after another along the scroll axis, the content's anchored
    /// position being the start edge of the first. Each frame the subclass's UpdateItems compares the
    /// view's bounds with the content's and adds items at either end, each taken from prefabSource and
    /// filled by dataSource, or returns to prefabSource the items further than threshold out of view.
    /// </summary>
    public abstract class LoopScrollRect : UIBehaviour
    {
        /// <summary>
        /// 加载列表项回调函数。
        /// </summary>
        /// <param name="item">加载的列表项。</param>
        /// <param name="index">列表项的数据索引。</param>
        public delegate void OnLoadItem(Transform item, int index);

        /// <summary>
        /// 列表项的来源。
        /// </summary>
        public LoopScrollPrefabSource prefabSource = new LoopScrollPrefabSource();

        /// <summary>
        /// 列表项数据的来源。
        /// </summary>
        public LoopScrollDataSource dataSource = new LoopScrollSendIndexSource();

        /// <summary>
        /// 数据总数。
        /// </summary>
        public int totalCount;

        /// <summary>
        /// 列表项超出视图多远后被回收。
        /// </summary>
        public float threshold = 100f;

        /// <summary>
        /// 列表内容。
        /// </summary>
        public RectTransform content;

        /// <summary>
        /// 列表项之间的间距。
        /// </summary>
        [SerializeField]
        protected float contentSpacing;

        /// <summary>
        /// 内容上的网格布局，没有时为空。
        /// </summary>
        protected GridLayoutGroup m_GridLayout;

        /// <summary>
        /// 1 when items follow each other along GetVector(-1).
        /// </summary>
        protected int directionSign;

        private int itemTypeStart;
        private int itemTypeEnd;
        private float m_ContentLength;

        protected abstract float GetSize(RectTransform item);

        protected abstract float GetDimension(Vector2 vector);

        protected abstract Vector2 GetVector(float value);

        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        protected override void Awake()
        {
            m_GridLayout = content.GetComponent<GridLayoutGroup>();
        }

        private void LateUpdate()
        {
            float viewLength = Mathf.Abs(GetDimension(((RectTransform)transform).sizeDelta));
            UpdateItems(GetBounds(Vector2.zero, viewLength), GetBounds(content.anchoredPosition, m_ContentLength));
        }

        protected float NewItemAtEnd()
        {
            if (itemTypeEnd >= totalCount)
            {
                return 0f;
            }

            RectTransform item = NewItem(itemTypeEnd++);
            LayoutItems();
            return GetSize(item);
        }

        protected float NewItemAtStart()
        {
            if (itemTypeStart <= 0)
            {
                return 0f;
            }

            RectTransform item = NewItem(--itemTypeStart);
            item.SetSiblingIndex(0);
            float size = GetSize(item);
            content.anchoredPosition += GetVector(directionSign * size);
            LayoutItems();
            return size;
        }

        protected float DeleteItemAtEnd()
        {
            if (itemTypeEnd <= itemTypeStart)
            {
                return 0f;
            }

            itemTypeEnd--;
            return ReturnItem(content.GetChild(content.childCount - 1));
        }

        protected float DeleteItemAtStart()
        {
            if (itemTypeEnd <= itemTypeStart)
            {
                return 0f;
            }

            itemTypeStart++;
            float size = ReturnItem(content.GetChild(0));
            content.anchoredPosition -= GetVector(directionSign * size);
            return size;
        }

        private RectTransform NewItem(int index)
        {
            RectTransform item = (RectTransform)prefabSource.GetObject().LoopItemObj.transform;
            item.SetParent(content);
            dataSource.ProvideData(item, index);
            return item;
        }

        private float ReturnItem(Transform item)
        {
            float size = GetSize((RectTransform)item);
            prefabSource.ReturnObject(item);
            item.gameObject.SetActive(false);
            item.SetParent(transform);
            LayoutItems();
            return size;
        }

        /// <summary>
        /// 依次排列内容中的列表项。
        /// </summary>
        private void LayoutItems()
        {
            m_ContentLength = 0f;
            foreach (Transform item in content)
            {
                ((RectTransform)item).anchoredPosition = GetVector(-directionSign * m_ContentLength);
                m_ContentLength += GetSize((RectTransform)item);
            }
        }

        /// <summary>
        /// 从起点沿滚动方向延伸 length 的范围。
        /// </summary>
        private Bounds GetBounds(Vector2 start, float length)
        {
            Vector2 extent = GetVector(-directionSign * length);
            return new Bounds(new Vector3(start.x + extent.x / 2f, start.y + extent.y / 2f, 0f), new Vector3(Mathf.Abs(extent.x), Mathf.Abs(extent.y), 0f));
        }
    }
}
