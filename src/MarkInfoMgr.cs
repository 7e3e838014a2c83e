/*
 * Shows hint markers when the GE_MarkInfo event fires, listening from Awake until OnDestroy. Each
 * event hides every marker in marks, then turns on the marker for each listed MarkEnum and its
 * parent marker.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

public class MarkInfoMgr : MonoBehaviour
{
    public List<MarkType> marks;


    void Awake()
    {
        Events.msInst.AddEventListener(enumGameEvent.GE_MarkInfo, MarkInfo);
    }

    void OnDestroy() { 
       Events.msInst.RemoveEventListener(enumGameEvent.GE_MarkInfo, MarkInfo);
    }
    public void MarkInfo (object obj) {
        HideAllMarkInfo();
        // The event payload must be a MarkEnum array, or this cast fails.
        MarkEnum[] type = (MarkEnum[])obj;
        for (int i = 0; i < type.Length; i++)
        {
            if (type[i] == MarkEnum.none)
            {
                continue;
            }
            else
            {
                // Every non-none value sent, and every parent named, needs an entry in marks, or
                // indexing the empty list throws.
                MarkType mark=marks.Where(m=>m.markEnum == type[i]).ToList()[0];
                mark.markObject.SetActive(true);

                if (mark.markParent != MarkParent.None)
                {
                    // Parents are matched by comparing enum names as strings, so MarkParent names
                    // must equal MarkEnum names.
                    MarkType markParent = marks.Where(m => m.markEnum.ToString() == mark.markParent.ToString()).ToList()[0];
                    markParent.markObject.SetActive(true);
                }
            }
        }
       


    }
    /// <summary>
    /// 隐藏所有提示
    /// </summary>
    void HideAllMarkInfo()
    {
        for (int i = 0; i < marks.Count; i++)
        {
            marks[i].markObject.SetActive(false);

        }
    }
}

[System.Serializable]
public class MarkType
{
    public MarkEnum markEnum;
    public string markName { get { return markEnum.ToString(); } }
    public GameObject markObject;

    public MarkParent markParent = MarkParent.None;
}
