/*
 * Drives the confirm-or-cancel step after a new building is placed. Enabling attaches a
 * BuildingConfirm and routes its answer to OnConfirmBuilding. Confirming removes that component,
 * commits the temporary grid and asks the server to create the building. Cancelling, or a non-zero
 * reply, removes the building from the current camp, tells the owner, destroys it and fires the
 * CancelCreateBuilding script event. StartCreate turns a server notification into a building in
 * the Building state.
 */
using System.Collections.Generic;
using Proto.Building;
using UI;
using UnityEngine;

public class ConfirmCreateBuilding : MonoBehaviour
{
    private Building owner;

    private BuildingConfirm confirm;

    public void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("this is not building");
        }
    }

    void Start()
    {
    }

    void OnEnable()
    {
        // The null check keeps re-enabling from stacking a second BuildingConfirm.
        if (confirm == null)
        {
            confirm = owner.gameObject.AddComponent<BuildingConfirm>();
            confirm.SetOnConfirm(OnConfirmBuilding);
        }
    }

    public void EnableConfirm(bool bEnable)
    {
        confirm.EnableConfirm(bEnable);
    }

    private void OnDisable()
    {
        if (confirm != null)
            Destroy(confirm);
    }

    private void OnConfirmBuilding(bool bConfirm)
    {
        if (bConfirm)
        {
            if (confirm != null)
                Destroy(confirm);
            int cfgId = owner.GetCfgid();
            // When the configured entry has an upgrade time, the request uses the previous id,
            // e.g. cfgid 1002 sends 1001; otherwise the id is sent unchanged.
            if (Config.Building[cfgId].UpgradeTime > 0)
            {
                cfgId--;
            }
            DoConfirmCreate(cfgId);

        }
        else
        {
            DeleteBuilding();
        }
    }

    private void DeleteBuilding()
    {
        BuildingMgr.msInst.RemoveBuilding(BuildingMgr.msInst.GetCurrentCamp(), owner.GetEntityId());
        owner.OnConfirmCreated(false);
        Destroy(gameObject);
        SDKMain.msInst.Call("g_event_trigger", "Event.CancelCreateBuilding");
    }

    private void DoConfirmCreate(int cfgId)
    {
        // The temporary grid picked during placement becomes the building's grid before the
        // request is sent.
        owner.SetGrid(owner.GetTempGrid());
        IClt2Srv.msInst.RequestCreateBuilding(cfgId, owner.GetIntPosition(),
                                              (Dictionary<object, object> retParam) =>
                                              {
                                                  var resp = new Response_Add(retParam);
                                                  // A zero code needs no action here; any other code
                                                  // undoes the placement.
                                                  if (resp.code == 0)
                                                  {
                                                  }
                                                  else
                                                  {
                                                      DeleteBuilding();
                                                      Debug.LogError("申请创建失败");
                                                  }
                                              }
            );
    }

    private void StartCreate(Notify_BuildingInfo data)
    {
        Dictionary<uint, Building> curBuildings = BuildingMgr.msInst.GetCurBuildings();
        BProperty property = new BProperty(owner.GetBuildingProperty());
        property.mnResId = data.cfgid;
        property.mnLevel = data.level;
        // Destroy is deferred to the end of the frame, so owner's type and property are still
        // readable for the replacement built below.
        BuildingMgr.msInst.RemoveBuilding(BuildingMgr.msInst.GetCurrentCamp(), owner.GetEntityId());
        Destroy(gameObject);
        Building building = BuildingMgr.msInst.CreateBuilding(BuildingMgr.msInst.GetCurrentCamp(), (uint) data.build_id,
                                                              owner.GetBuildingType(), property,
                                                              Building.BdState.Building);
        Vector2 gridPos = BuildingMgr.GetBuildingGridPosByIntPos(data.position);
        building.SetGrid(gridPos);
    }
}
