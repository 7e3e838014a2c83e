/*
 * Shows floating heal or damage numbers above an entity. When enabled, it loads the BloodPop
 * prefab. It parents the prefab to the entity's Head anchor for players, or its Tip anchor
 * otherwise, and keeps the prefab's ArtFont child as a template. Each PopUpBlood call clones that
 * template and sets its value, color, sign and scale. It then hands the clone to a tween-and-timer
 * sequence that ends by destroying it.
 */
using UnityEngine;

public class BloodPop : MonoBehaviour
{
    Entity owner = null;
    private GameObject goBloodPop;

    public GameObject ArtFontTemeplete;
    private int fontPrecent;

    #region Monobehaviour Method

    void Awake()
    {
        owner = gameObject.GetComponent<Entity>();
    }

    private void OnEnable()
    {         
        // With no SDK instance the prefab is not created, while PopUpBlood relies on goBloodPop
        // and ArtFontTemeplete being set below.
        if (SDKMain.msInst == null)
        {
            return;
        }

        Object obj = SDKMain.msInst.LoadRes("Misc/BloodPop","GameObject") as Object;

        goBloodPop = GameObject.Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
        if (owner.GetEntityType() == EntityType.Player)
        {
            goBloodPop.transform.parent = owner.anchorRoot.FindChild("Head").transform;

        }
        else
        {

            goBloodPop.transform.parent = owner.anchorRoot.FindChild("Tip").transform;
        }

        goBloodPop.transform.localPosition = Vector3.zero;
        goBloodPop.transform.localScale = Vector3.one;
        goBloodPop.transform.localRotation = Quaternion.identity; ;
        ArtFontTemeplete = goBloodPop.transform.Find("ArtFont").gameObject;
    }
    #endregion

    public void PopUpBlood(int bloodNum)
    {
        ArtFontHelper artFont = ((GameObject)GameObject.Instantiate(ArtFontTemeplete)).GetComponent<ArtFontHelper>();
        artFont.transform.parent = goBloodPop.transform;
        artFont.transform.localPosition = Vector3.zero;
        artFont.transform.localRotation = Quaternion.identity;
        artFont.transform.localScale = Vector3.one;
        // The sign is carried by Symbol, so the shown value is the magnitude: -25 shows as 25 with
        // the jian symbol.
        artFont.Value = Mathf.Abs(bloodNum);
        // Zero is not greater than zero, so it takes the damage branch and shows 0 with jian.
        if (bloodNum > 0)
        {
            artFont.FontColor = "r";
            artFont.Symbol = SymbolType.jia;
            fontPrecent = 130;

            AddOperation(artFont.gameObject);
        }
        else
        {
            artFont.FontColor = "h";
            artFont.Symbol = SymbolType.jian;
            fontPrecent = 150;

            SubOperation(artFont.gameObject);
        }
        artFont.scalePrecent = fontPrecent;
        artFont.Run();
    }

    /// <summary>
    /// Heal animation: the number rises 3 units over 0.4s and is destroyed at 0.5s. The null check
    /// skips objects already destroyed by other means.
    /// </summary>
    void AddOperation(GameObject go)
    {
        TweenPosition.Begin(go, 0.4f, new Vector3(0, 3, 0));

        Timer.msInst.CallBack(() =>
        {
            if (go != null)
            {
                GameObject.Destroy(go);
            }
        }, 0.5f);
    }

    /// <summary>
    /// Damage animation chained through timers: grow from 0.8 to 1 over 0.5s, rise for 0.2s, shrink
    /// to 0.5 over 0.1s, then destroy, about 0.8s in all. Each step re-checks that the object still
    /// exists.
    /// </summary>
    void SubOperation(GameObject go)
    {
        go.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
        TweenScale.Begin(go, 0.5f, Vector3.one);

        Timer.msInst.CallBack(() =>
        {
            if (go != null)
            {
                TweenPosition.Begin(go, 0.2f, new Vector3(0, 3, 0));

                Timer.msInst.CallBack(() =>
                {
                    if (go != null)
                    {
                        TweenScale.Begin(go, 0.1f, new Vector3(0.5f, 0.5f, 0.5f));

                        Timer.msInst.CallBack(() =>
                        {
                            if (go != null)
                            {
                                GameObject.Destroy(go);
                            }
                        }, 0.1f);
                    }
                }, 0.2f);
               
            }
        }, 0.5f);
    }
}
