/*
 * Shows one tip prefab, loaded by name, at a building's Tip anchor, and keeps it hidden in PVE and
 * PVP states.
 */
using UnityEngine;

public class BuildingTip : MonoBehaviour
{
    Building owner;
    public GameObject objectTip;
    string tipName;
    void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("this is not building");
        }
    }
    void OnEnable()
    {

    }

    void OnDisable()
    {
        if (objectTip != null)
        {
            GameObject.Destroy(objectTip);
        }
        tipName = null;
    }

    public void SetTipType(string name)
    {
        if (SDKMain.msInst == null)
        {
            return; // 编辑器用。
        }

        // Repeating the current name does nothing; OnDisable clears tipName so the tip is rebuilt
        // after re-enabling.
        if (tipName == name)
        {
            return;
        }

        tipName = name;

        // 保证本实例只有一个tip的实例。
        if (objectTip != null)
        {
            // The old tip is destroyed before loading, so a name with no prefab leaves no tip
            // shown.
            GameObject.Destroy(objectTip);
        }

        string filename = "Building/Tip/Tip" + name;
        GameObject gameObj = SDKMain.msInst.LoadRes(filename, "GameObject") as GameObject;

        if (gameObj == null)
        {
            Debug.LogError("no such tip");
            // Clearing the name lets a later call with the same name try the load again.
            tipName = null;
            return;
        }

        objectTip = GameObject.Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;

        Transform anchor = owner.GetPointedAnchor("Tip");

        objectTip.transform.parent = anchor;
        objectTip.transform.localPosition = Vector3.zero;
        objectTip.transform.localScale = Vector3.one;
        objectTip.transform.localRotation = Quaternion.identity;

        // The tip is created even in battle states but kept inactive there.
        if (State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP)
        {
            objectTip.SetActive(false);
        }
    }
}
