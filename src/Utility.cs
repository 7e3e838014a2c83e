/*
 * Gathers shared client helpers on one scene singleton: transform search and attachment, the UI
 * root lookup, grid centring, fixed-width digit strings, time and localized text formatting, and
 * colours. It also keeps counters for client ids and seeds, and a map from client entity ids to
 * server ids. Clear empties that map, and Awake adds Clear to Lua.delegate_clear_list.
 */
using UnityEngine;

using System.Collections.Generic;
using SDK;
using Proto;
using System;
using Object = UnityEngine.Object;

public class Utility : MonoBehaviour
{
    public static Utility msInst = null;

    private Transform mRoot;
    private Dictionary<uint, int> mTransId;

    /// <summary>
    /// RequestId pre-increments, so the first id is 4293967296, and the millionth call reaches
    /// uint.MaxValue.
    /// </summary>
    private uint mId = 4293967295u;
    private int mSeed = 10000;

    public static readonly int LayerGrass = LayerMask.NameToLayer("Grass");
    public static readonly int LayerBorder = LayerMask.NameToLayer("Border");

    public static int _InValidId = 2147474120;

    void Awake()
    {
        msInst = this;
        mTransId = new Dictionary<uint, int>();
        
        Lua.delegate_clear_list.Add(Clear);
    }

    public int Clear()
    {
        if (null != mTransId)
            mTransId.Clear();
        return 0;
    }

    public Transform FindNode(Transform node, string name)
    {
        if (null == node)
            return null;

        if (node.name == name)
            return node;

        // Depth-first search that checks the node itself before its children, in child order, so
        // the first match in pre-order wins.
        foreach (Transform child in node)
        {
            Transform rett = FindNode(child, name);
            if (null != rett)
            {
                if (rett.name == name)
                    return rett;
            }
        }

        return null;
    }

    public bool AttachNode(Transform parent, Transform sun, string anchor, bool silent)
    {
        // Returns false and leaves sun untouched when no node named anchor exists under parent,
        // parent itself included.
        Transform tt = FindNode(parent, anchor);
        if (null != tt)
        {
            if (silent)
            {
                // Assigning transform.parent keeps the world pose. The local position, rotation
                // and scale are therefore saved first and written back, so sun takes the same
                // local offsets under the anchor.
                Vector3 vv = sun.transform.localPosition;
                Quaternion qt = sun.transform.localRotation;
                Vector3 scale = sun.transform.localScale;
                sun.transform.parent = tt;
                sun.transform.localPosition = vv;
                sun.transform.localRotation = qt;
                sun.transform.localScale = scale;
            }
            else
            {
                // In this branch sun goes under parent itself, keeping its world pose; the anchor
                // found above only decides the return value.
                sun.transform.parent = parent;
            }
            return true;
        }
        return false;
    }

    public Transform Root()
    {
        if (null == mRoot)
        {
            // A found root is cached. When the object is missing, an error is logged, null is
            // returned, and the search runs again on the next call.
            GameObject go = GameObject.Find("/GameRoot/UIRoot/UICamera/UI Root (2D)");
            if (null == go)
            {
                Debug.LogError("Root is null, Initialize failure !");
            }
            else
            {
                mRoot = go.transform;
            }
        }
        return mRoot;
    }

    public static void SetGridCenter(Transform Grid)
    {
        int CellCount = 0;

        // Only active children are counted, so hidden cells do not widen the shift.
        for (int i = 0; i < Grid.GetChildCount(); i++)
        {
            if (Grid.GetChild(i).gameObject.activeSelf)
                CellCount++;
        }

        Vector3 pos = Grid.localPosition;

        UIGrid Parent = Grid.GetComponent<UIGrid>();

        // The shift is cell size times (count - 1) / 2. For example, three active cells 100 wide
        // move the grid left by 150 - 50 = 100, and zero cells move it right by 50. The shift is
        // taken from the current position, so a second call moves the grid again.
        if (Parent.arrangement == UIGrid.Arrangement.Horizontal)
            pos.x -= Parent.cellWidth * ((float)CellCount / 2f) - Parent.cellWidth / 2f;
        else
            pos.y -= Parent.cellHeight * ((float)CellCount / 2f) - Parent.cellHeight / 2f;

        Grid.localPosition = pos;
    }


    public string ToBaseString(int bit, int th)
    {
        string rett = string.Empty;

        int order = 0, fth = 0;
        // Writes th as bit decimal digits, most significant first, padded with zeros: bit 4 and th
        // 42 give "0042". If th needs more digits, the first step keeps the excess: bit 2 and th
        // 123 give "12" then "3", so "123". With bit 0 the result is empty.
        for (int i = bit; i >= 1; --i)
        {
            int base_ = (int)Mathf.Pow(10, i - 1);

            order = (th - fth) / base_;

            rett += order.ToString();
            fth += order * base_;
        }

        return rett;
    }

    public uint RequestId()
    {
        return ++mId;
    }

    public int RequestSeed()
    {
        // The first call in rendered frame 500 returns 10021 + 500 = 10521; two calls in the same
        // frame differ by 21.
        mSeed += 21;
        return Time.renderedFrameCount + mSeed;
    }

    public int EntityId2SrvId(uint entityid)
    {
        int rett = 0x00;
        // An unknown entity id logs an error and returns 0, the value TryGetValue leaves in rett.
        if (!mTransId.TryGetValue(entityid, out rett))
        {
            Debug.LogError("Lost srv-id of EntityId: " + entityid);
        }

        return rett;
    }

    public void RecordE2S(uint entityid, int srvid)
    {
        int rett = 0x00;

        // A duplicate entity id keeps its first server id, and the log shows that existing id, not
        // the new one.
        if (!mTransId.TryGetValue(entityid, out rett))
            mTransId.Add(entityid, srvid);
        else
        {
            Debug.LogError("Existed entityid 2 srv: " + rett);
        }
    }

    public void SetLabelGrayColor(UILabel[] lable)
    {
        SetLabelColor(lable, Color.gray);
    }

    public void SetLabelWhiteColor(UILabel[] lable)
    {
        SetLabelColor(lable, Color.white);
    }

    /// <summary>
    /// The gray and white helpers both end here, recolouring every label in the array in place.
    /// </summary>
    public void SetLabelColor(UILabel[] lable, Color color)
    {
        for (int i = 0; i < lable.Length; i++)
        {
            lable[i].color = color;
        }
    }

    public void SetSpriteGrayColor(UISprite[] sprite)
    {
        SetSpriteColor(sprite, Color.gray);
    }

    public void SetSpriteWhiteColor(UISprite[] sprite)
    {
        SetSpriteColor(sprite, Color.white);
    }

    public void SetSpriteColor(UISprite[] sprite, Color color)
    {
        for (int i = 0; i < sprite.Length; i++)
        {
            sprite[i].color = color;
        }
    }

    //检查对象是否存在
    private Transform CheckTransform(Transform parent, string control)
    {
        Transform transfrom = null;
        // An empty control name means the parent itself; any other name is looked up with
        // FindNode, which gives null if absent.
        if (control == string.Empty)
        {
            transfrom = parent;
        }
        else
        {
            transfrom = FindNode(parent, control);
        }
        return transfrom;
    }

    //格式化时间（秒）String.Format
    public string FormatTime(int seconds)
    {
        string str = string.Empty;
        // Only the two largest units are shown, and the rest is dropped. 90061 s gives 1 day 1
        // hour, losing the minute and second; 3660 s gives 1 hour 1 minute; exactly 7200 s gives
        // only 2 hours. Zero and negative values fall through to the seconds branch.
        if (seconds >= (24 * 3600))
        {
            if (seconds % (24 * 3600) == 0)
            {
                str = string.Format("{0}{1}", seconds / (24 * 3600), UIKey2Str("Shijian_tian"));
            }
            else
            {
                str = string.Format("{0}{1}{2}{3}", seconds / (24 * 3600), UIKey2Str("Shijian_tian"), (seconds % (24 * 3600)) / 3600, UIKey2Str("Shijian_xiaoshi"));
            }
        }
        else if (seconds >= 3600)
        {
            if (seconds % (3600) == 0)
            {
                str = string.Format("{0}{1}", seconds / 3600, UIKey2Str("Shijian_xiaoshi"));
            }
            else
            {
                str = string.Format("{0}{1}{2}{3}", seconds / (3600), UIKey2Str("Shijian_xiaoshi"), (seconds % (3600)) / 60, UIKey2Str("Shijian_fenzhong"));
            }
        }
        else if (seconds >= 60)
        {
            if (seconds % 60 == 0)
            {
                str = string.Format("{0}{1}", seconds / 60, UIKey2Str("Shijian_fenzhong"));
            }
            else
            {
                str = string.Format("{0}{1}{2}{3}", seconds / 60, UIKey2Str("Shijian_fenzhong"), seconds % 60, UIKey2Str("Shijian_miao"));
            }
        }
        else
        {
            str = string.Format("{0}{1}", seconds, UIKey2Str("Shijian_miao"));
        }
        return str;
    }

    // 获取 UI key 的 cnText, 如果不存在key，则替换key
    public string UIKey2Str(string key)
    {
        // Empty text falls back to the key itself, and the two-character sequence backslash-n
        // becomes a real newline.
        string str = !string.IsNullOrEmpty(Config.text[key]) ? Config.text[key] : key;
        str = str.Replace("\\n", "\n");
        return str;
    }

    public string UIKey2Str(string key, params int[] values)
    {
        if (values == null)
            return string.Format(UIKey2Str(key), (object)values);
        // The values are boxed one by one because an int[] cannot serve as the object[] argument
        // list; a null array is passed as a single null argument.
        return string.Format(UIKey2Str(key), Array.ConvertAll(values, v => (object)v));
    }

    public string UIKey2Str(string key, params float[] values)
    {
        if (values == null)
            return string.Format(UIKey2Str(key), (object)values);
        return string.Format(UIKey2Str(key), Array.ConvertAll(values, v => (object)v));
    }

    public string UIKey2Str(string key, params string[] values)
    {
        // A string[] can be passed directly as the argument array.
        return string.Format(UIKey2Str(key), values);
    }

    public static string StringHor2Ver(string str)
    {
        if (str.Length <= 1)
            return str;

        string retStr = string.Empty;
        // Puts a newline between characters but not after the last, so "abc" becomes three lines;
        // strings of length 0 or 1 are returned unchanged.
        for (int i = 0; i < str.Length; i++)
        {
            retStr += str[i];
            if (i < str.Length - 1)
            {
                retStr += "\n";
            }
        }

        return retStr;
    }

    // 获得屏幕坐标
    public static Vector2 GetResolution()
    {
        // Platforms not listed keep the 1024 x 768 default; the listed ones report the actual
        // screen size.
        Vector2 resoultion = new Vector2(1024, 768);
        switch (Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.WindowsPlayer:
            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.Android:
                resoultion = new Vector2(Screen.width, Screen.height);
                break;
        }
        return resoultion;
    }

    // 获取 英雄名字颜色
    public static Color GetHeroNameColor(int quality)
    {
        // Qualities 1 to 5 each map to a fixed colour; any other value returns new Color(), which
        // is fully transparent black.
        Color color = new Color();
        if (quality == 1)
        {
            color = new Color32(64, 203, 21, 255);
        }
        else if (quality == 2)
        {
            color = new Color32(0, 144, 255, 255);
        }
        else if (quality == 3 )
        {
            color = new Color32(226, 62, 246, 255);
        }
        else if (quality == 4)
        {
            color = new Color32(255, 239, 61, 255);
        }
        else if (quality == 5)
        {
            color = new Color32(253, 71, 110, 255);
        }

        return color;
    }
}
