/*
 * tk2d health bar for an NPC actor under its Head anchor, created once on enable. SetProgress
 * shows it, restarts a timer and sets the width. Update hides it after three seconds without
 * updates.
 */
using UnityEngine;

public class NewNHp : MonoBehaviour
{
    const float clearTime = 3f;
    private Actor owner;
    private GameObject objectHP;
    private tk2dSprite hpProgress;
    float hpUpdateTime;
    private float maxLength = 10f;
    void Awake()
    {
        owner = gameObject.GetComponent<Actor>();
        if (owner == null)
        {
            Debug.LogError("This is not building");
        }
    }
    void  Update()
    {
        hpUpdateTime += Time.deltaTime;
        // Hide checks for null, so this is harmless before the bar is built.
        if (hpUpdateTime > clearTime)
        {
            Hide();
        }
    }
    void OnEnable()
    {
        // Returning when a bar exists keeps one instance across enables.
        if (objectHP != null)
        {
            return;
        }

        if (SDKMain.msInst == null)
        {
            return;
        }

        if (owner == null || owner.anchorRoot == null)
        {
            return;
        }

        GameObject hpPrefab = SDKMain.msInst.LoadRes("UI/Prefab/NewNHp") as GameObject;
        objectHP = Instantiate(hpPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        // The bar is parented to Head with its local transform reset, so it follows the actor
        // without LateUpdate work.
        objectHP.transform.parent = owner.anchorRoot.transform.FindChild("Head").transform;
        objectHP.transform.localPosition = Vector3.zero;
        objectHP.transform.localScale = Vector3.one;
        objectHP.transform.localRotation = Quaternion.identity;
        hpProgress = objectHP.transform.FindChild("Progress").gameObject.GetComponent<tk2dSprite>();
    }
    public void SetProgress(float process)
    {
        Show();
        hpUpdateTime = 0f;

        // Width is 10 times the ratio, so 0.25 gives 2.5; height stays 0.48.
        hpProgress.scale = new Vector3(maxLength * process, 0.48f);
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
        {
            objectHP.SetActive(false);
        }
    }
    void Show()
    {
        objectHP.SetActive(true);
    }
}
