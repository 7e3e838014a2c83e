/*
 * Animates a star that grows from zero at the centre and flies onto starObj, then runs the
 * caller's callback and closes the window. Show tweens scale to one over 3 seconds and, after a
 * 0.8-second delay, moves the star in local space to starObj's position as seen from this object's
 * parent. iTween's oncomplete message then calls Complete.
 */
using UnityEngine;
using System.Collections;
using System;

public class FightStar : UIWin
{
    public Action callBackDown;
    void Start()
    {

    }
    float delayTime = 0;
    int shakeCount = 2;
    public void Show(GameObject starObj, Action _callBackDown = null)
    {
        delayTime = 0;
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.zero;
        this.callBackDown = _callBackDown;
        Hashtable ht = new Hashtable();
        ht.Add("scale", Vector3.one);
        ht.Add("time", 0.8f);
        delayTime += 0.8f;

        iTween.ScaleTo(this.gameObject, Vector3.one, 3f);
        Hashtable hm = new Hashtable();
        Vector3 des = ScreenHelp.Instance.GetCurrentParentPosition(starObj, this.gameObject.transform.parent.gameObject);

        hm.Add("position", des);
        hm.Add("islocal", true);
        hm.Add("time", 0.5f);
        hm.Add("delay", delayTime);
        delayTime += 0.5f;
        hm.Add("oncomplete", "Complete");
        iTween.MoveTo(this.gameObject, hm);
    }

    void Complete()
    {
        if (callBackDown != null)
            callBackDown();
        this.Close();
    }

   

    
}
