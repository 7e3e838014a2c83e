/*
 * Slides ScollObject to showPosition or hidePosition with 0.2-second position tweens. Hide first
 * waits its time argument through Invoke, and IsShow follows the last slide started.
 */
using UnityEngine;
using System.Timers;

public class MainScoll : MonoBehaviour {
    public Vector3 showPosition;
    public Vector3 hidePosition;
    public GameObject ScollObject;
    public bool IsShow;
    public  void Show()
    {
        TweenPosition.Begin(ScollObject, 0.2f, showPosition);
        IsShow = true;
       
    }
    public void Hide(float time)
    {
        Invoke("InvokeHide",time);
    }

    public void InvokeHide()
    {
        TweenPosition.Begin(ScollObject, 0.2f, hidePosition);
        IsShow = false;
    }
   
   
}
