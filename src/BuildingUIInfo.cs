/*
 * Shows a text label from a UI prefab above a building. OnEnable builds it under this object and
 * SetBuildingInfo sets its text. LateUpdate places it over the Tip anchor, and OnDisable destroys
 * it.
 */
using UnityEngine;

public class BuildingUIInfo : MonoBehaviour
{
    Building workBuilding;
    GameObject objectInfo;
    UILabel labelInfo;
    void Awake()
    {
        workBuilding = gameObject.GetComponent<Building>();
        if (workBuilding == null)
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
        GameObject obj = SDKMain.msInst.LoadRes("UI/Prefab/BuildingUI/BuildingUIInfo", "GameObject") as GameObject;

        objectInfo = GameObject.Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
        objectInfo.transform.parent = this.transform;
        // The prefab needs a child named Label; SetBuildingInfo relies on the labelInfo found
        // here.
        labelInfo = objectInfo.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
    }

    public void SetBuildingInfo(string text)
    {
        labelInfo.text = text;
    }

    void OnDisable()
    {
        Destroy(objectInfo);
    }

    void LateUpdate()
    {
        Transform anchor = workBuilding.GetPointedAnchor("Tip");

        if (anchor != null)
        {
            Camera cam = UICamera.mainCamera;

            Vector3 tipScreenPt = Camera.main.WorldToScreenPoint(anchor.position);
            Vector3 tipUIPt = cam.ScreenToWorldPoint(tipScreenPt);

            // Same projection as BuildingHP: the Tip anchor's world point goes through the main
            // camera to screen and back through the UI camera, with scale taken from the
            // orthographic size ratio.
            objectInfo.transform.localScale = Vector3.one * (cam.orthographicSize / Camera.main.orthographicSize) * 0.1f;

            objectInfo.transform.position = new Vector3(tipUIPt.x, tipUIPt.y, 0);
        }
    }
}
