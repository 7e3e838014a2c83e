/*
 * tk2d health bar for a building, placed under the owner's Tip anchor. SetProgress shows the bar
 * and restarts a timer; Update hides it after three seconds without updates. The bar is created
 * once and reused across enables.
 */
using UnityEngine;

public class NewBHp : MonoBehaviour
{
    const float clearTime = 3f;
    private Building owner;
    private GameObject objectHP;
    private tk2dSprite hpProgress;

    private float hpUpdateTime;
    private float maxLength = 12f;
    void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("This is not building");
        }
    }
    void  Update()
    {
        hpUpdateTime += Time.deltaTime;
        // Hide checks for null, so this also works before the bar exists.
        if (hpUpdateTime > clearTime)
        {
            Hide();
        }
    }
    void OnEnable()
    {
        // An existing bar is kept, so enabling again never creates a duplicate.
        if (SDKMain.msInst == null || objectHP != null)
        {
            return;
        }

        GameObject hpPrefab = SDKMain.msInst.LoadRes("UI/Prefab/NewBHp") as GameObject;
        objectHP = Instantiate(hpPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        // Awake runs before OnEnable, so owner is set before its anchorRoot is read.
        objectHP.transform.parent = owner.anchorRoot.transform.FindChild("Tip").transform;
        objectHP.transform.localPosition = Vector3.zero;
        objectHP.transform.localScale = Vector3.one;
        objectHP.transform.localRotation = Quaternion.identity;
        hpProgress = objectHP.transform.FindChild("Progress").gameObject.GetComponent<tk2dSprite>();
    }
    public void SetProgress(float process)
    {
        Show();
        hpUpdateTime = 0f;

        if (hpProgress != null)
        {
            // Width is maxLength times progress, so 0.5 gives 6 and 1 gives the full 12. Height is
            // fixed at 0.8.
            hpProgress.scale = new Vector3(maxLength * process, 0.8f);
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
    void Hide()
    {
        if (objectHP != null)
            objectHP.SetActive(false);
    }
    void Show()
    {
        objectHP.SetActive(true);
    }
}
