/*
 * Shows floating text popups above an entity's head. OnEnable clones a popup prefab under the
 * owner's Head anchor and finds three TextMesh templates in it. ShowInfo clones one template per
 * message, and ShowInfoPop moves the clone up, shrinks it and destroys it on timers. A static list
 * shared by all instances keeps the same text from showing twice at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InfoPop : MonoBehaviour
{
    Entity owner;
    TextMesh Msg;
    TextMesh Msg1;
    TextMesh Msg2;
    GameObject popParent;
    float delayTime;

    /// <summary>
    /// Texts currently on screen across all instances; ShowInfo adds entries and each popup's final
    /// timer removes one.
    /// </summary>
    private static List<string> lsPool = new List<string>();

    void Awake()
    {
        owner = gameObject.GetComponent<Entity>();
    }

    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }

        GameObject go = SDKMain.msInst.LoadRes("UI/Prefab/InfoPop", "GameObject") as GameObject;
        popParent = (GameObject)Instantiate(go, Vector3.zero, Quaternion.identity);
        popParent.transform.parent = owner.anchorRoot.FindChild("Head");
        popParent.transform.localPosition = Vector3.zero;
        popParent.transform.localRotation = Quaternion.identity;
        popParent.transform.localScale = Vector3.one;

        Msg = popParent.transform.FindChild("Msg").GetComponent<TextMesh>();
        Msg1 = popParent.transform.FindChild("Msg1").GetComponent<TextMesh>();
        Msg2 = popParent.transform.FindChild("Msg2").GetComponent<TextMesh>();
    }

    public static void Clear()
    {
        if (lsPool != null)
            lsPool.Clear();
    }

    public void ShowInfo(string text, int popId)
    {
        // Text already showing anywhere is dropped, not queued.
        if (!lsPool.Contains(text) && Msg1.gameObject != null && Msg2.gameObject != null && Msg.gameObject != null)
        {
            lsPool.Add(text);
            GameObject obj = null;
            // popId 1 and 2 pick the Msg1 and Msg2 templates; any other value uses Msg.
            if (popId == 1)
            {
                obj = (GameObject)Instantiate(Msg1.gameObject, Vector3.zero, Quaternion.identity);
            }
            else if (popId == 2)
            {
                obj = (GameObject)Instantiate(Msg2.gameObject, Vector3.zero, Quaternion.identity);
            }
            else
            {
                obj = (GameObject)Instantiate(Msg.gameObject, Vector3.zero, Quaternion.identity);
            }
            obj.transform.parent = Msg.transform.parent;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<TextMesh>().text = text;

            ShowInfoPop(obj);
        }
    }

    void ShowInfoPop(GameObject go)
    {
        Hashtable ht = new Hashtable();
        ht.Add("position", new Vector3(0.0f, 3.0f, 0.0f));
        ht.Add("islocal", true);
        ht.Add("time", 2.0f);
        iTween.MoveTo(go, ht);

        // The popup rises 3 local units over 2 s, then shrinks to zero over 0.5 s, and is
        // destroyed 0.6 s later, about 2.6 s in all.
        Timer.msInst.CallBack(new GameTimerCallBack(() =>
        {
            iTween.ScaleTo(go, Vector3.zero, 0.5f);
            Timer.msInst.CallBack(() =>
            {
                // Removes the oldest entry rather than this text. Every popup lives the same time,
                // so popups finish in the order they were added.
                lsPool.RemoveAt(0);
                if (go != null)
                {
                    Destroy(go);
                }


            }, 0.6f);
        }), 2f);
    }
}
