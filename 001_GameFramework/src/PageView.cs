using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 翻页视图。The ScrollRect on the same object holds the pages side by side in its content, one page per
/// child at first. After a drag the view snaps to the nearest page; a page jump glides the content there,
/// each frame by deltaTime * smooting of the remaining way.
/// </summary>
public class PageView : MonoBehaviour
{
    public float smooting = 4f;

    private ScrollRect m_ScrollRect;
    private int m_PageNum;
    private int m_CurrentPageIndex;
    private float m_TargetPosition;
    private bool m_IsDrag;

    private void Awake()
    {
        m_ScrollRect = GetComponent<ScrollRect>();
        m_PageNum = m_ScrollRect.content.childCount;
    }

    private void Update()
    {
        if (!m_IsDrag)
        {
            m_ScrollRect.horizontalNormalizedPosition = Mathf.Lerp(m_ScrollRect.horizontalNormalizedPosition, m_TargetPosition, Time.deltaTime * smooting);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        m_IsDrag = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        m_IsDrag = false;
        jumpPageto((int)Math.Round(m_ScrollRect.horizontalNormalizedPosition * (m_PageNum - 1)));
    }

    /// <summary>
    /// 跳转到页：the page is kept within the first and the last.
    /// </summary>
    /// <param name="page">页的索引。</param>
    public void jumpPageto(int page)
    {
        m_CurrentPageIndex = Math.Max(0, Math.Min(page, m_PageNum - 1));
        m_TargetPosition = m_PageNum > 1 ? (float)m_CurrentPageIndex / (m_PageNum - 1) : 0f;
    }

    public void lastPage()
    {
        jumpPageto(m_CurrentPageIndex - 1);
    }

    public void nextPage()
    {
        jumpPageto(m_CurrentPageIndex + 1);
    }

    public int getcurrentPageIndex()
    {
        return m_CurrentPageIndex;
    }

    /// <summary>
    /// 重置：sets the page count and shows the current page at once.
    /// </summary>
    /// <param name="currentIndex">当前页的索引。</param>
    /// <param name="pageNum">页数。</param>
    public void resetValue(int currentIndex, int pageNum)
    {
        m_PageNum = pageNum;
        jumpPageto(currentIndex);
        m_ScrollRect.horizontalNormalizedPosition = m_TargetPosition;
    }
}
