/*
 * Places Content at PageStep × CurrentPage. For example, a step of (-200, 0) on page 2 gives
 * (-400, 0). NextPage and PreviousPage move one page and do nothing at either end, while LastPage
 * and ResetPage jump straight to an end.
 */
using UnityEngine;

/// <summary>
/// Pages through a strip: page n moves Content by n page steps. The arrows stay within
/// 0 .. MaxPages - 1.
/// </summary>
public class PagesSwitcher : MonoBehaviour
{
    [SerializeField]
    private int currentPage;
    public int CurrentPage { get { return currentPage; } set { currentPage = value; } }

    [SerializeField]
    private int maxPages;
    public int MaxPages { get { return maxPages; } set { maxPages = value; } }

    [SerializeField]
    private Transform content;
    public Transform Content { get { return content; } set { content = value; } }

    [SerializeField]
    private Vector3 pageStep;
    public Vector3 PageStep { get { return pageStep; } set { pageStep = value; } }

    /// <summary>
    /// SetPage uses whatever CurrentPage holds and does not clamp it.
    /// </summary>
    public void SetPage()
    {
        Content.localPosition = PageStep * CurrentPage;
    }

    public void NextPage()
    {
        if (CurrentPage < MaxPages - 1)
        {
            CurrentPage++;
            SetPage();
        }
    }

    public void PreviousPage()
    {
        if (CurrentPage > 0)
        {
            CurrentPage--;
            SetPage();
        }
    }

    /// <summary>
    /// With MaxPages 0 this sets page -1, which puts the content at (200, 0) for a step of (-200,
    /// 0).
    /// </summary>
    public void LastPage()
    {
        CurrentPage = MaxPages - 1;
        SetPage();
    }

    public void ResetPage()
    {
        CurrentPage = 0;
        SetPage();
    }
}
