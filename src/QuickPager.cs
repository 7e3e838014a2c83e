/*
 * Pages a data list left and right with a short slide and keeps a row of page-dot sprites in step.
 * InitData must run first: it sets the page count, stores the callback that fills the list for a
 * page, and rebuilds one dot per page from a template. The arrow buttons wired in Start call
 * MoveTrans, which slides the list along the chosen axis while fading its panel. On completion
 * MoveTrans calls GoPage, which updates the dots and invokes the fill callback, and then snaps the
 * list back to where it started. isMovePage blocks overlapping moves.
 */
using UnityEngine;
using System;

public class QuickPager : MonoBehaviour {
    /// <summary>
    /// m_nowPage is zero-based and starts at 0; m_maxPage is the page count given to InitData.
    /// </summary>
    private int m_nowPage, m_maxPage;

    public XYZ Xyz;

    private bool isMovePage = false;
    private Transform m_dataList;
    private Action<int, Transform> m_nextPageFun;

    public float MoveVal = 500;
    public float MoveTime = 0.15f;

    public enum XYZ
    {
        x,
        y,
        z,
    }
    void Start()
    {
        m_dataList = transform.FindChild("PageData/DataList");
        UIEventListener.Get(transform.FindChild("BtnLeft").gameObject).onClick = (GameObject go) => {
            if (IsToNextPage(m_nowPage - 1))
            {
                MoveTrans(GoPage, m_nowPage - 1);
            }
        };
        UIEventListener.Get(transform.FindChild("BtnRight").gameObject).onClick = (GameObject go) =>
        {
            if (IsToNextPage(m_nowPage + 1))
            {
                MoveTrans(GoPage, m_nowPage + 1);
            }
        };
    }
    /// <summary>
    /// Moves to page cbArgs through cb, and does nothing while a move is running or when cbArgs is
    /// already the current page. The list tweens from its current coordinate to +MoveVal when going
    /// to a lower page and to -MoveVal when going to a higher one; for example, going from page 2
    /// to page 3 with MoveVal 500 tweens it to -500.
    /// </summary>
    public void MoveTrans(Action<int> cb, int cbArgs)
    {
        if (isMovePage) return;
        if (cbArgs == m_nowPage) return;
        // Saved so the completion handler can put the list back at its starting position once the
        // new page's data is in place.
        Vector3 nowV3 = m_dataList.localPosition;
        Action<iTween, object> com = (it, obj)=>
        {
            // The page is switched before the position is restored, so the list reappears at its
            // start already holding the new page's content.
            cb(cbArgs);
            isMovePage = false;
            m_dataList.localPosition = nowV3;
        };
        Action<iTween, object> update = (it,obj) => {
            float val = (float)obj;
            Vector3 nowPos = m_dataList.localPosition;
            switch (Xyz)
            {
                case XYZ.x:
                    nowPos.x = val;
                    break;
                case XYZ.y:
                    nowPos.y = val;
                    break;
                case XYZ.z:
                    nowPos.z = val;
                    break;
                default:
                    break;
            }
            m_dataList.localPosition = nowPos;
        } ;
        isMovePage = true;
        float nowValue = 0;
        switch (Xyz)
        {
            case XYZ.x:
                nowValue = m_dataList.localPosition.x;
                break;
            case XYZ.y:
                nowValue = m_dataList.localPosition.y;
                break;
            case XYZ.z:
                nowValue = m_dataList.localPosition.z;
                break;
            default:
                break;
        }
        UpdateAlpha(m_dataList);

        iTween.ValueTo(m_dataList.gameObject, iTween.Hash("to", m_nowPage > cbArgs ? MoveVal : -MoveVal, "from", nowValue, "time", MoveTime,
            "onupdate", update, "oncomplete", com, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
    }
    /// <summary>
    /// Fades the list's parent UIPanel from 0.6 to 0 over 80% of MoveTime, then sets its alpha back
    /// to 1 when that tween completes. This assumes the parent carries a UIPanel.
    /// </summary>
    void UpdateAlpha(Transform trans)
    {
        UIPanel panel = trans.parent.GetComponent<UIPanel>();
        Action<iTween, object> complete = (it, obj) =>
        {
            panel.alpha = 1f;
        };
        Action<iTween, object> update = (it, from_To_Val) =>
        {
            panel.alpha = (float)from_To_Val;
        };
        isMovePage = true;

        iTween.ValueTo(trans.gameObject, iTween.Hash("to", 0f, "from", 0.6f, "time", MoveTime * 0.8f,
            "onupdate", update, "oncomplete", complete, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
    }

    //总页面
    //总数据
    //数据刷新
    public bool InitData(int maxPage, Action<int, Transform> nextPageFun)
    {
        // Zero pages returns false before the callback is stored. If the current page lies beyond
        // a smaller new count, it is clamped to the last page.
        m_maxPage = maxPage;
        if (m_maxPage == 0) return false;
        if (m_nowPage >= m_maxPage) m_nowPage = m_maxPage - 1;

        m_nextPageFun = nextPageFun;
        if (m_nextPageFun == null) { return false; }

        Transform PageImg = transform.FindChild("PageImg");
        //destory
        while (PageImg.childCount>0)
        {
            // Children are always taken from index 0: the template is moved back under this object
            // so it survives, and every other dot is destroyed at once, so childCount drops and
            // the loop ends.
            if (PageImg.GetChild(0).name == "PageImgTemplate")
                PageImg.GetChild(0).parent = transform;
            else
                DestroyImmediate(PageImg.GetChild(0).gameObject);
        }

        // The template goes back under PageImg and is cloned once per page. Each clone is named by
        // its zero-based index so SetNowPageImg can find it by page number.
        Transform obj = transform.FindChild("PageImgTemplate");
        obj.parent = PageImg;
        obj.localScale = Vector3.one;
        Transform instObj = null;
        for (int i = 0; i < m_maxPage; i++)
        {
            instObj = Instantiate(obj) as Transform;
            instObj.name = i.ToString();
            instObj.parent = PageImg;
            instObj.localScale = Vector3.one;
            instObj.gameObject.SetActive(true);
        }
        Utility.SetGridCenter(PageImg);
        PageImg.GetComponent<UIGrid>().Reposition();
		return true;
    }
    /// <summary>
    /// Out-of-range pages are ignored. The old page's dot is reset before m_nowPage changes, then
    /// the callback receives the new page and the list transform to fill.
    /// </summary>
    public void GoPage(int goPage)
    {
        if (IsToNextPage(goPage))
        {
            SetNowPageImg(goPage);
            m_nowPage = goPage;
            m_nextPageFun(m_nowPage, m_dataList);
        }
    }

    /// <summary>
    /// The valid range is 0 to m_maxPage-1: with 5 pages, 4 is accepted while 5 and -1 are
    /// rejected.
    /// </summary>
    bool IsToNextPage(int nextPage) 
    {
        if (nextPage < 0 || nextPage >= m_maxPage)
        {
            return false;
        }
        return true;
    }
    void SetNowPageImg(int nextPage)
    {
        Transform img = transform.FindChild("PageImg");
        img.FindChild(m_nowPage.ToString()).GetComponent<UISprite>().spriteName = "dian1";
        img.FindChild(nextPage.ToString()).GetComponent<UISprite>().spriteName = "dian2";
    }
}
