/*
 * Also gives windows shared helpers for spawned objects: destroying a list of them, laying them
 * out in a row or column, and copying world position and scale into local values.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Base for windows; Close destroys the window and forgets it in UIManager's cache, so the next
/// load makes it anew. Open does nothing unless a subclass overrides it.
/// </summary>
public class UIWin : MonoBehaviour {
    
    public virtual void Close()
    {
        UIManager.dicExsitObj.Remove(gameObject.name);
        Destroy(gameObject);
    }
    public virtual GameObject Open(string resName,GameObject parent = null,Action<GameObject> callback = null)
    {
        return null;
    }

    public virtual void SetLabelName()
    {
        
    }

    public void UIScale()
    {
    }

    void UIScale2()
    {
        TweenScale.Begin(this.gameObject, 0.05f, new Vector3(1f,1f,1f));
    }

    public void SetCommonValue(GameObject go)
    {
        // Copies world-space values into local ones, so the object stays in place only if its
        // parent sits at the origin with no rotation and unit scale.
        go.transform.localPosition = go.transform.position;
        go.transform.localScale = go.transform.lossyScale;
        go.SetActive(true);
    }

    /// <summary>
    /// Destroys every object, then empties the list so the caller can refill it; Unity's Destroy
    /// takes effect at the end of the frame.
    /// </summary>
    public void ClearOldData(List<GameObject> gos)
    {
        foreach (GameObject item in gos)
        {
            Destroy(item);
        }
        gos.Clear();
    }
    /// <summary>
    /// Direction 1 lays items along x and 2 along y, each i·distance from startPosition; for
    /// example, distance 100 puts the third item at x + 200. Other directions move nothing. A
    /// non-null panel must carry a SpringPanel, which is enabled to spring the panel to (0,0).
    /// </summary>
    public void SortList(UIPanel panel,List<GameObject> gos,Vector3 startPosition,float distance,int direction = 1)
    {
        for (int i = 0; i < gos.Count; i++)
        {
            if (direction == 1)
            {
                gos[i].transform.localPosition = new Vector3(startPosition.x + i*distance, startPosition.y, startPosition.z);
            }
            else if (direction == 2)
            {//Y轴拖拽框设置
                gos[i].transform.localPosition = new Vector3(startPosition.x, startPosition.y + i * distance, startPosition.z);
            }
        }
        if (panel != null)
        {
            panel.GetComponent<SpringPanel>().target = new Vector3(0,0);
            panel.GetComponent<SpringPanel>().enabled = true;
        }
    }
}
