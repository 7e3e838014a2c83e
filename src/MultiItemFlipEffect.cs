/*
 * Collects ten destination transforms, SmallItem0 to SmallItem9 under the sibling HeroGrid, and
 * this object's first ten children as sources. It disposes any running move tween when disabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiItemFlipEffect : MonoBehaviour 
{
    private const int itemNum = 10;
    private List<Transform> listDest = new List<Transform>();
    private List<Transform> listSrc = new List<Transform>();
    private iTween moveTween;

    private int curItemIndex = 0;
    
	// Use this for initialization
    void Awake()
    {
        var heroGrid = transform.parent.Find("HeroGrid");
        for (int i = 0; i < itemNum; ++i )
        {
            string name = "SmallItem" + i.ToString();
            listDest.Add(heroGrid.Find(name));
        }

        // This only logs the mismatch; a missing SmallItem name still adds null to listDest.
        if (heroGrid.childCount != itemNum)
        {
            Debug.LogError("item num is wrong!");
        }

        var parentTrans = this.transform;
        // GetChild throws if this object has fewer than ten children.
        for (int i = 0; i < itemNum; ++i )        
        {
            // Adds the first ten children of this transform to listSrc.
            listSrc.Add(parentTrans.GetChild(i));
        }
    }

    void OnDisable()
    {
        if (moveTween != null)
        {
            moveTween.Dispose();
            moveTween = null;
        }
    }
}
