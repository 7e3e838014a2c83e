/*
 * Shows text messages cloned from ItemTemplate into a UIGrid and fades each one out. Messages sit
 * in a static dictionary keyed by the time they were added, so Update can start a fade for any
 * entry older than ShowTime. The hiding set keeps a fade from starting twice for one key. A new
 * message starts fading every earlier one, and the window closes once the dictionary is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class MessageUI:UIWin
{
    /// <summary>
    /// Keyed by Time.time when added, moved to the next float up if that key is already taken.
    /// </summary>
    static Dictionary<float, GameObject> lsMsg = new Dictionary<float, GameObject>();
    static HashSet<float> hiding = new HashSet<float>();
    public GameObject ItemTemplate;
    int id=0;
    int ShowTime = 5;
    public int HideTime = 1;
    public static void Clear()
    {
        if (lsMsg != null)
        {
            lsMsg.Clear();
        }
        hiding.Clear();
    }
    private static float NextKey(float key)
    {
        // Adding 1 to the float's bit pattern gives the next representable value above a
        // non-negative key such as Time.time.
        int bits = System.BitConverter.ToInt32(System.BitConverter.GetBytes(key), 0);
        return System.BitConverter.ToSingle(System.BitConverter.GetBytes(bits + 1), 0);
    }
    public void ShowInfo(string msg, float r = 1,float g=0,float b=0,int showTime=2)
    {
        if (ItemTemplate == null) return;
        GameObject obj=(GameObject)GameObject.Instantiate(ItemTemplate);
        if (lsMsg.Count > 0)
        {
            foreach (var l in lsMsg.Keys)
            {

                HideInfo(l);
            }
        }
        float key = Time.time;
        while (lsMsg.ContainsKey(key)) key = NextKey(key);
        lsMsg.Add(key, obj);
        id++;
        obj.GetComponent<UILabel>().text =msg;
        obj.GetComponent<UILabel>().color = new Color(r, g, b);
        // Names count down from 9999, one step per message shown by this instance.
        obj.name = (10000 - id).ToString() + "Info";
        obj.transform.parent = ItemTemplate.transform.parent;
        obj.transform.localPosition = obj.transform.position;
        obj.transform.localScale = new Vector3(1, 1, 1);
        
        obj.transform.parent.GetComponent<UIGrid>().repositionNow = true;
        obj.SetActive(true);
        // ShowTime is one value for all messages, so the latest call's showTime governs every
        // pending one.
        ShowTime = showTime;
    }

    /// <summary>
    /// 显示众多信息
    /// </summary>
    public void ShowInfo(List<string> msgs, float r = 1, float g = 0, float b = 0, int showTime = 2)
    {
        StartCoroutine(ShowMsg(msgs, r, g, b, showTime));
    }

    IEnumerator ShowMsg(List<string> msgs, float r = 1, float g = 0, float b = 0, int showTime = 2)
    {
        foreach (var item in msgs)
        {
            ShowInfo(item, r, g, b, showTime);
            // Any non-special yield value waits one frame, so the messages appear one frame apart.
            yield return 100;
        }
    }
    void Update()
    {
        if (lsMsg.Count > 0)
        {
            foreach (var l in lsMsg.Keys)
            {
                if (Time.time - l > ShowTime)
                {

                    // A fade already running for this entry is not started again.
                    HideInfo(l);
                }
            }
        }
        if (lsMsg.Count == 0)
        {
            Close();
        }
    }
    void HideInfo(float time)
    {
        if (!hiding.Add(time)) return;

        GameObject go = lsMsg[time];
        StartCoroutine(Hide(go, time));
    }

    IEnumerator Hide(GameObject go, float id)
    {
        if (go != null)
        {
            Color color = go.GetComponent<UILabel>().color;
            // Alpha drops by 4/255 each frame starting from 255, so a fade lasts 64 frames before
            // the object is destroyed.
            for (int i = 255; i > 0; i -= 4)
            {
                if (go != null)
                {
                    go.GetComponent<UILabel>().color = new Color(color.r, color.g, color.b,i/255f );
                }
                yield return 1;
            }
            Destroy(go);
        }
        // Removing from both collections frees the key and lets Update close the window once
        // nothing is left.
        lsMsg.Remove(id);
        hiding.Remove(id);
  
    }
}
