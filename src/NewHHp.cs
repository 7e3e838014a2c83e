/*
 * tk2d hero bar under the actor's Head anchor, built once on enable. It has an HP sprite, a power
 * sprite, a level text and a time text. Bar lengths are set by scaling the sprites' x. There is no
 * timer, so the bar stays visible until HideProgressBar.
 */
using UnityEngine;
public class NewHHp : MonoBehaviour
{
    private Actor owner;
    private GameObject objectHP;
    private tk2dSprite hpProgress;
    private tk2dSprite powerPro;
    private tk2dTextMesh Lv;
    private tk2dTextMesh time;
    float maxLength = 10f;
    float maxPowerLength = 13.5f;
    void Awake()
    {
        owner = gameObject.GetComponent<Actor>();
        if (owner == null)
        {
            // The message text does not match the component this checks for, which is Actor.
            Debug.LogError("This is not building");
        }
    }
    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }

        // Without an owner or anchorRoot there is no Head to attach to, so nothing is built.
        if (owner == null || owner.anchorRoot == null)
        {
            return;
        }

        // An existing bar is kept, so enabling again never duplicates it.
        if (objectHP != null)
        {
            return;
        }

        GameObject hpPrefab = SDKMain.msInst.LoadRes("UI/Prefab/NewHHp") as GameObject;
        objectHP = Instantiate(hpPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        // The bar sits at the Head anchor with its local transform reset, so it moves with the
        // actor without per-frame tracking.
        objectHP.transform.parent = owner.anchorRoot.transform.FindChild("Head").transform;
        objectHP.transform.localPosition = Vector3.zero;
        objectHP.transform.localScale = Vector3.one;
        objectHP.transform.localRotation = Quaternion.identity;
        hpProgress = objectHP.transform.FindChild("ProgressBar/Progress").gameObject.GetComponent<tk2dSprite>();
        powerPro = objectHP.transform.FindChild("PowerBar/Power").gameObject.GetComponent<tk2dSprite>();
        Lv = objectHP.transform.FindChild("ProgressBar/Lv").gameObject.GetComponent<tk2dTextMesh>();
        time = objectHP.transform.FindChild("ProgressBar/Time").gameObject.GetComponent<tk2dTextMesh>();
    }
    public void SetProgress(float process)
    {
        // Width is 10 times the ratio, so 0.3 gives 3; height stays 0.48.
        hpProgress.scale = new Vector3(maxLength * process, 0.48f);
    }

    public void SetPowerProgress(float fValue)
    {
        if (powerPro != null)
        {
            // Power width is 13.5 times the value, so 1 gives 13.5; height stays 0.16.
            powerPro.scale = new Vector3(fValue * maxPowerLength, 0.16f);
        }
    }

    public void SetHPColor(Color color)
    {
        hpProgress.color = color;
    }

    public void SetHPImage(string name)
    {
        hpProgress.spriteId = hpProgress.GetSpriteIdByName(name);
    }

    public void HidePowerBar()
    {
        powerPro.gameObject.SetActive(false);
    }

    public void HideProgressBar()
    {
        // This deactivates the whole bar, including the power, level and time children.
        objectHP.gameObject.SetActive(false);
    }

    /// <summary>
    /// The time text is activated on first use.
    /// </summary>
    public void SetTime(string s)
    {
        if (time != null)
        {
            time.gameObject.SetActive(true);
            time.text = s;
        }
    }

    public void SetLv(int s)
    {
        // This always rewrites the text, for example "Lv3" for 3.
        Lv.text = "Lv" + s;
    }
}
