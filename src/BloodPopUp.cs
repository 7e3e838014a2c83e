/*
 * Builds floating heal or damage numbers out of one sprite per digit under an entity. OnEnable
 * instantiates the BloodPopUp prefab under this transform and finds its BloodCache, NumCache and
 * hidden NumTemplate children; OnDisable destroys the prefab. PopUpBlood fills a container with
 * digit sprites named from a color prefix plus the digit and lays them out with a UIGrid. Heal
 * numbers float and fade, then return their digits and container to the caches for reuse. Damage
 * digits grow and are destroyed instead.
 */
using UnityEngine;

public class BloodPopUp : MonoBehaviour {
    Entity owner = null;
    private GameObject goBloodPopUp;

    private GameObject goNumTemplate;
    private GameObject goNumCacheParent;
    private GameObject goBloodCacheParent;

    /// <summary>
    /// Pixel size for heal digits; damage digits keep the template size and are scaled by tween.
    /// </summary>
    private int sizeWidth = 8;
    private int sizeHeight = 11;
    /// <summary>
    /// Divisor for the grid cell width, set per digit in PopUpBlood: 2 for heal, 1 for damage.
    /// </summary>
    private int sizeSpace;

    #region Monobehaviour Method
    void Awake()
    {
        owner = gameObject.GetComponent<Entity>();
    }

    private void OnEnable()
    {         
        if (SDKMain.msInst == null)
        {
            return;
        }

        Object obj = SDKMain.msInst.LoadRes("Misc/BloodPopUp","GameObject") as Object;
      
        goBloodPopUp = GameObject.Instantiate(obj,Vector3.zero,Quaternion.identity) as GameObject;
        goBloodPopUp.transform.parent = transform;
        Debug.Log("goBloodPopUp:" + goBloodPopUp.transform.localPosition + ",scale:" + goBloodPopUp.transform.localScale);
        goBloodCacheParent = goBloodPopUp.transform.Find("BloodCache").gameObject;
        goNumCacheParent = goBloodPopUp.transform.Find("NumCache").gameObject;
        goNumTemplate = goBloodPopUp.transform.Find("NumTemplate/Num").gameObject;
        // The template stays hidden; clones are activated as they are used.
        goNumTemplate.SetActive(false);
    }

    private void OnDisable()
    {
        GameObject.Destroy(goBloodPopUp);  
    }
    #endregion

    public void PopUpBlood(int bloodNum)
    {
        // A pooled container is reused when present; reparenting it below moves it out of
        // BloodCache, so the same one is not handed out twice.
        GameObject goBlood = GetBloodFromCache();
        if (goBlood == null)
        {
            goBlood = new GameObject();
        }

        goBlood.name = "Blood";
        goBlood.transform.parent = goBloodPopUp.transform;
        goBlood.transform.localPosition = Vector3.zero;
        goBlood.transform.localScale = Vector3.one;
        // Positive values use the "r" sprites, zero and negatives the "h" sprites.
        string bloodType = bloodNum > 0 ? "r" : "h";

        int num = Mathf.Abs(bloodNum);
        string numString = num.ToString();
        for (int i = 0; i < numString.Length; i++ )
        {
            GameObject goNum = GetNumFromCache();
            if (goNum == null) 
            {
                goNum = (GameObject)GameObject.Instantiate(goNumTemplate);
            }
            goNum.SetActive(true);
            // Pooled digits can still carry the faded alpha from a heal fade, so alpha is reset to
            // 1 while the color is kept.
            Color numColor = goNum.GetComponent<UISprite>().color;
            goNum.GetComponent<UISprite>().color = new Color(numColor.r, numColor.g, numColor.b, 1.0f);
            goNum.transform.parent = goBlood.transform;
            goNum.transform.localPosition = Vector3.zero;
            goNum.transform.localScale = Vector3.one;
         

            // The sprite name is the prefix plus the digit character: a heal of 305 gives r3, r0
            // and r5.
            goNum.GetComponent<UISprite>().spriteName = bloodType + numString[i];
            if (bloodType == "h")
            {
                sizeSpace = 1;
                ScaleBlood(goNum);
            }
            else
            {
                sizeSpace = 2;
                goNum.GetComponent<UISprite>().width = sizeWidth;
                goNum.GetComponent<UISprite>().height = sizeHeight;
            }
        
           
        }

        UIGrid uiGrid = goBlood.AddComponent<UIGrid>();
        // Integer division gives 14/2 = 7 for heal and 14/1 = 14 for damage, so damage digits sit
        // twice as far apart.
        uiGrid.cellWidth = 14 / sizeSpace;
        // An int magnitude has at most 10 digits, so all digits fit on one row.
        uiGrid.maxPerLine = 10;
        uiGrid.Reposition();

        if (bloodType == "r")
        {
            MoveBlood(goBlood);
        }
        else
        {
            // Damage containers go away once their digits' 1s + 1s scale tweens have run.
            GameObject.Destroy(goBlood, 2.0f);
        }
    }

    /// <summary>
    /// The pools are plain parent objects. Taking an item returns the first child without detaching
    /// it, and the caller's reparenting removes it from the pool.
    /// </summary>
    private GameObject GetNumFromCache()
    {
        if (goNumCacheParent.transform.childCount > 0)
        {
            return goNumCacheParent.transform.GetChild(0).gameObject;
        }
        return null;
    }

    private void AddNumToCache(GameObject go)
    {
        go.transform.parent = goNumCacheParent.transform;
    }

    private GameObject GetBloodFromCache()
    {
        if (goBloodCacheParent.transform.childCount > 0)
        {
            return goBloodCacheParent.transform.GetChild(0).gameObject;
        }
        return null;
    }

    private void AddBllodToCache(GameObject go)
    {
        go.transform.parent = goBloodCacheParent.transform;
    }

    /// <summary>
    /// Damage digit tween: it scales to 2 over 1s, then to 2.01 over 1s. The final callback starts
    /// a 0.3s shrink and destroys the digit in the same step.
    /// </summary>
    void ScaleBlood(GameObject go)
    {
        System.Action<iTween, object> onMoveComplete2 = (it, obj) =>
        {
            iTween.ScaleTo(go, new Vector3(0.5f, 0.5f, 0.5f), 0.3f);
            GameObject.Destroy(go);
        };
        System.Action<iTween, object> onMoveComplete1 = (it, obj) =>
        {
            iTween.ScaleTo(go, iTween.Hash("time", 1.0f, "oncomplete", onMoveComplete2, "to", new Vector3(2.01f, 2.01f, 2.01f)));
        };
        iTween.ScaleTo(go, iTween.Hash("time", (1.0f), "oncomplete", onMoveComplete1, "to", new Vector3(2f, 2f, 2f)));
    }

    /// <summary>
    /// The heal animation runs two 2s value tweens on the container: one eases from 0 to 0.4 for
    /// movement, the other fades the children's alpha from 1 to 0.
    /// </summary>
    void MoveBlood(GameObject go)
    {
        System.Action<iTween, object> onMoveComplete = (it, obj) =>
        {
            // There is no increment: each AddNumToCache reparents child 0 away, so childCount
            // drops to zero before the container itself is pooled.
            for (int i = 0; i < it.gameObject.transform.childCount;)
            {
                AddNumToCache(it.gameObject.transform.GetChild(0).gameObject);
            }
            AddBllodToCache(it.gameObject);
        };
        System.Action<iTween, object> onMoveUpdate = (it, obj) =>
        {
            GameObject go1 = it.gameObject;
            // The update value is the tween's current value, not a delta. Each frame adds 0 to 0.4
            // units along the container's up axis, so it climbs faster as the tween advances.
            go1.transform.localPosition += go1.transform.up * (float)obj;
        };
        System.Action<iTween, object> onAlphaUpdate = (it, obj) =>
        {
            GameObject go1 = it.gameObject;
            for (int i = 0; i < go1.transform.childCount; i++)
            {
                Color color = go1.transform.GetChild(i).gameObject.GetComponent<UISprite>().color;
                go1.transform.GetChild(i).gameObject.GetComponent<UISprite>().color = new Color(color.r, color.g, color.b, (float)obj);
            }
        };
        iTween.ValueTo(go,iTween.Hash("to", 0.4f, "from", 0.0f, "time", 2.0f, "onupdate", onMoveUpdate, "oncomplete", onMoveComplete, "easetype", iTween.EaseType.easeOutSine, "looptype", iTween.LoopType.none));
        iTween.ValueTo(go,iTween.Hash("to", 0.0f, "from", 1.0f,"time",2.0f,"onupdate",onAlphaUpdate,"looptype", iTween.LoopType.none));
    }
}
