/*
 * Shows a floating health bar over a building's Tip anchor. OnEnable builds the bar from a UI
 * prefab, and SetProgress shows it and restarts a timer. Update hides the bar once no progress
 * arrives for clearTime seconds, while a second foreground trails the real one down. LateUpdate
 * repositions the bar each frame.
 */
using UnityEngine;

public class BuildingHP : MonoBehaviour
{
    /// <summary>
    /// Seconds without a SetProgress call before the bar hides itself.
    /// </summary>
    const float clearTime = 3;

    Building owner;
    GameObject objectHP;
    UISlider hpProgress;
    UISprite progressForeground;
    UISprite hp2Object;
    float hpUpdateTime = 0;

    void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("This is not building");
        }
    }

    void Update()
    {
        if (objectHP == null)
            return;
        hpUpdateTime += Time.deltaTime;
        if (hpUpdateTime > clearTime)
        {
            Hide();
        }

        // Foreground2 lags behind the real foreground, shrinking 5 width units per frame until it
        // is no wider, so the rate depends on frame rate; this runs even while the bar is hidden.
        if (progressForeground.width < hp2Object.width)
        {
            hp2Object.width = hp2Object.width - 5;
        }
    }

    /// <summary>
    /// Every enable builds a fresh bar, and OnDisable destroys it, so toggling the component
    /// keeps a single copy.
    /// </summary>
    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }
        GameObject obj = SDKMain.msInst.LoadRes("UI/Prefab/NewBHp", "GameObject") as GameObject;

        objectHP = GameObject.Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
        objectHP.transform.parent = this.transform;
        // The prefab needs a ProgressBar child that holds Foreground and Foreground2 sprites.
        hpProgress = objectHP.transform.FindChild("ProgressBar").gameObject.GetComponent<UISlider>();
        progressForeground = hpProgress.transform.FindChild("Foreground").gameObject.GetComponent<UISprite>();
        hp2Object = hpProgress.transform.FindChild("Foreground2").gameObject.GetComponent<UISprite>();
    }

    void Hide()
    {
        objectHP.SetActive(false);
    }

    void Show()
    {
        objectHP.SetActive(true);
    }

    void OnDisable()
    {
        if (objectHP != null)
        {
            Destroy(objectHP);
            objectHP = null;
        }
    }

    public void SetProgress(float fValue)
    {
        Show();

        hpProgress.value = fValue;
        hpUpdateTime = 0;
    }

    public void SetHPColor(Color color)
    {
        progressForeground.color = color;
    }

    public void SetHPImage(string name)
    {
        progressForeground.spriteName = name;
    }

    void LateUpdate()
    {
        Transform anchor = owner.GetPointedAnchor("Tip");

        if (anchor != null && objectHP != null)
        {
            Vector3 tipScreenPt = Camera.main.WorldToScreenPoint(anchor.position);

            Camera cam = UICamera.mainCamera;
            Vector3 tipUIPt = cam.ScreenToWorldPoint(tipScreenPt);

            // Scale is the ratio of the two orthographic sizes times 0.1; for UI size 1 and main
            // size 5 this gives 0.02.
            objectHP.transform.localScale = Vector3.one * (cam.orthographicSize / Camera.main.orthographicSize) * 0.1f;

            objectHP.transform.position = new Vector3(tipUIPt.x, tipUIPt.y, 0);
        }
    }
}
