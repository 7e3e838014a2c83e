/*
 * Shows an upgrade progress bar and time label above a building, plus a fence around it. OnEnable
 * builds both, and SetProgress and SetTimeText update the bar. LateUpdate keeps the bar over the
 * Tip anchor, and OnDisable destroys both.
 */
using UnityEngine;

public class BuildingUpgradeUI : MonoBehaviour
{
    Building owner;
    GameObject objectUpgrade;
    UISlider upgradeProgressbar;
    UILabel labelTime;
    GameObject objectFence;

    void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("This is not building");
        }
    }

    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }
        GameObject obj = SDKMain.msInst.LoadRes("UI/Prefab/BuildingUI/BuildingUpgradeUI", "GameObject") as GameObject;

        objectUpgrade = GameObject.Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
        objectUpgrade.transform.parent = this.transform;
        upgradeProgressbar = objectUpgrade.transform.FindChild("ProgressBar").gameObject.GetComponent<UISlider>();
        labelTime = objectUpgrade.transform.FindChild("Time").gameObject.GetComponent<UILabel>();

        // Natural objects get no fence, so objectFence stays null for them.
        if (owner.GetBuildingType() != BuildingType.NaturalObject)
        {
            // The fence prefab matches the footprint, so grass size 2 loads
            // "Building/Fence/Fence2" onto the Fence anchor.
            objectFence = ResLoad.msInst.InstantiatePrefab("Building/Fence/Fence" + owner.GetBuildingProperty().grassSize);
            objectFence.transform.parent = owner.GetPointedAnchor("Fence");
            objectFence.transform.localPosition = Vector3.zero;
            objectFence.transform.localScale = Vector3.one;
            objectFence.transform.localRotation = Quaternion.identity;
        }

        // In PVE and PVP only the bar is hidden; the fence stays visible.
        if (State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP)
        {
            objectUpgrade.SetActive(false);
        }
    }

    void OnDisable()
    {
        Destroy(objectUpgrade);
        Destroy(objectFence);
    }

    public void SetTimeText(string strTime)
    {
        labelTime.text = strTime;
    }

    public void SetProgress(float fValue)
    {
        // SetProgress tolerates a missing bar, as when no SDK instance existed at enable time.
        if (upgradeProgressbar != null)
        {
            upgradeProgressbar.value = fValue;
        }
    }

    void LateUpdate()
    {
        Transform anchor = owner.GetPointedAnchor("Tip");

        if (anchor != null)
        {

            Vector3 tipScreenPt = Camera.main.WorldToScreenPoint(anchor.position);
            Vector3 tipUIPt = UICamera.mainCamera.ScreenToWorldPoint(tipScreenPt);

            // Scale is UI orthographic size over main orthographic size times 0.1, e.g. 10 over 5
            // gives 0.2.
            objectUpgrade.transform.localScale = Vector3.one * (UICamera.mainCamera.orthographicSize / Camera.main.orthographicSize) * 0.1f;

            objectUpgrade.transform.position = new Vector3(tipUIPt.x, tipUIPt.y, 0);
        }
    }
}
