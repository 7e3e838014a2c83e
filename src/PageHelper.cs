/*
 * Page indicator with one dot per page and left and right buttons. Init works out the page count
 * and clones PointObject once per page. SetPointState marks the current page's dot, and the
 * buttons move the page within 1 to totalPage and pass the new number to the callback. Awake sets
 * the static Instance, hides the bar and registers Clear in SDK.Lua.delegate_clear_list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PageHelper : UIWin
{
    public static PageHelper Instance;
    /// <summary>
    /// 页码 状态 圆点
    /// </summary>
    public GameObject PointObject;


    private int totalPage;
    private int page = 1;
    Action<object> mCall;
    List<GameObject> lsPoint;
    void Awake()
    {
        Instance = this;
        this.gameObject.SetActive(false);
        SDK.Lua.delegate_clear_list.Add(new SDK.Lua.DelegateClear(Clear));
    }
    //启动初始台
    public void Init(int maxCount, int showCount,Action< object >call)
    {
        // page is not reset, so a new Init keeps the old page number, kept within the new page
        // count. Old dots are destroyed.
        if (lsPoint != null)
            foreach (GameObject old in lsPoint) GameObject.Destroy(old);
        lsPoint = new List<GameObject>();
        mCall = call;
        // For example, 23 items at 10 per page give 3 pages.
        totalPage = Mathf.CeilToInt(maxCount * 1f / showCount);
        page = Mathf.Clamp(page, 1, Mathf.Max(totalPage, 1));
        // The bar is shown only for more than one page, and Init never hides it again.
        if (totalPage > 1)
        {
            this.gameObject.SetActive(true);
        }
        CreatePoint();
    }
    
    public int Clear()
    {
        if (lsPoint != null)
        {
            // This empties the list without destroying the dots.
            lsPoint.Clear();
        }
        return 0;
    }
    void CreatePoint()
    {
        for (int i = 0; i < totalPage; i++)
        {
            GameObject go = (GameObject)GameObject.Instantiate(PointObject,Vector3.zero,Quaternion.identity);
            go.transform.parent = PointObject.transform.parent;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            lsPoint.Add(go);
        }

        // The start offset uses integer division: 3 pages start at -30 and 4 pages at -60, with a
        // step of 30.
        SortList(null, lsPoint, new Vector3(totalPage / 2 * -30, 0, 0), 30, 1);
        SetPointState();
    }
    /// <summary>
    /// 设置 状态栏 中 圆点 的状态
    /// </summary>
    void SetPointState()
    {
        for (int i = 0; i < lsPoint.Count; i++)
        {
            lsPoint[i].GetComponent<UISprite>().spriteName = "dian1";   
        }

        // The range check keeps an out-of-range page from indexing past the list.
        if (page >= 1 && page <= lsPoint.Count)
            lsPoint[page-1].GetComponent<UISprite>().spriteName = "dian2";
    }
    /// <summary>
    /// 列表 当前 页号
    /// </summary>
    public int GetPage()
    {
        return page;
    }
    public void Btn_Left()
    {
        if (page > 1)
        {
            page--;
            SetPointState();
            if (mCall != null)
            {
                mCall(page);
            }
        }

    }

    public void Btn_Right()
    {
        if (page < totalPage)
        {
            page++;
            SetPointState();
            if (mCall != null)
            {
                mCall(page);
            }
        }
    }
}
