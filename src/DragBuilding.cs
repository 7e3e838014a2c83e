/*
 * Handles the visual side of dragging a building. BeginDrag hides the lawn, adds a green pad sized
 * to the footprint and lifts the model. OnDragging colours the pad and enables confirmation by
 * whether the spot is free. EndDrag removes the pad, restores the lawn, plays the put-down effect
 * and lowers the model. Begin and end calls must pair up, or the height drifts by raiseHeight each
 * time.
 */
using UnityEngine;

[RequireComponent(typeof(SelectBuilding))]
[RequireComponent(typeof(Building))]
public class DragBuilding : MonoBehaviour
{
    /// <summary>
    /// Units moved against each transform's forward axis to lift the model; EndDrag moves the same
    /// amount back.
    /// </summary>
    const int raiseHeight = 10;
    // 物品自己。
    Building owner;

    BuildingGrass grass;
    BuildingPad pad;

    public bool isDragging;


    public void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("this is not building");
        }
    }

    public void BeginDrag()
    {
        isDragging = true;

        // 隐藏草坪。
        grass = gameObject.GetComponent<BuildingGrass>();
        if (grass != null)
        {
            grass.objectGrass.renderer.enabled = false;
        }

        // 添加垫子。
        if (pad == null)
        {
            // After EndDrag destroys the pad, Unity reports it as null once destroyed, so a later
            // drag adds a fresh one.
            pad = gameObject.AddComponent<BuildingPad>();
            pad.SetPadType(owner.GetBuildingProperty().grassSize);
            pad.SetPadGreen();
        }

        // 建筑物变高。
        owner.entityBase.transform.position -= owner.entityBase.transform.forward * raiseHeight;
        owner.anchorRoot.transform.position -= owner.anchorRoot.transform.forward * raiseHeight;
    }

    public void OnDragging(bool isCanDown)
    {
        if (isCanDown)
        {
            pad.SetPadGreen();
        }
        else
        {
            pad.SetPadRed();
        }
        BuildingConfirm confirm = GetComponent<BuildingConfirm>();
        if (confirm != null)
        {
            confirm.EnableConfirm(isCanDown);
        }
    }

    public void EndDrag()
    {
        isDragging = false;

        // 移除垫子。
        if (pad != null)
        {
            GameObject.Destroy(pad);
        }

        if (grass != null)
        {
            grass.objectGrass.renderer.enabled = true;
        }

        BuildingEffect.PlayPutDownEffect(owner, null);


        // 建筑物变矮。
        owner.entityBase.transform.position += owner.entityBase.transform.forward * raiseHeight;
        owner.anchorRoot.transform.position += owner.anchorRoot.transform.forward * raiseHeight;
    }

}
