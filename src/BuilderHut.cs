/*
 * Tracks which building each builder hut is working on and sends a worker unit to build it.
 * AddWorker gives a building to the first idle hut among the current buildings, and RemoveWorker
 * ends the job of the hut bound to a building. BeginWork drops the hut's idle animation, and
 * EndWork announces the finished building and frees the hut.
 */
using UnityEngine;
using System.Collections.Generic;
using SDK;

public class BuilderHut : Building 
{
    public bool IsWorking = false;
    public Building workBuilding;

    public override void InitState()
    {
        base.InitState();
        if (CurrentState != Building.BdState.Dead)
        {
            gameObject.AddComponent<BuilderHutAnim>();
        }
    }

    public void BeginWork(Building building)
    {
        workBuilding = building;
        IsWorking = true;
        if (gameObject.GetComponent<BuilderHutAnim>() != null)
        {
            // Destroying the animation component runs its disable step, which destroys the spawned
            // animation object.
            UnityEngine.Object.Destroy(gameObject.GetComponent<BuilderHutAnim>());
        }

        // Walls, huts and decorations are built without sending a worker unit.
        if (building.GetBuildingType() != BuildingType.Wall && building.GetBuildingType() != BuildingType.BuilderHut && building.GetBuildingType() != BuildingType.Decoration)
        {
            var bdroad = ActorMgr.msInst.QueryGRen();
            //寻找当前空闲的G人
            if (bdroad != null)
            {
                Fsm_Actor_Idle_GRen grf = bdroad.GetComponent<Fsm_Actor_Idle_GRen>();
                grf.Init(building);
                grf.ReStart();

            }
            else//没有空闲G人，创建新的
            {
                // The new unit joins the current camp with a fresh id and starts at the hut's
                // position.
                bdroad = ActorMgr.msInst.CreateServant(BuildingMgr.msInst.GetCurrentCamp(), ActorType.AT_GRen, Utility.msInst.RequestId());
                Fsm_Actor_Idle_GRen grf = bdroad.gameObject.AddComponent<Fsm_Actor_Idle_GRen>();
                grf.Init(building);
                bdroad.SetPosition(GetPosition());
            }
        }
    }
    public void EndWork()
    {
        // The event carries the building before workBuilding is cleared, so listeners can still
        // see which job ended.
        Events.msInst.DispatchEvent(enumGameEvent.GE_GRenFinishBd, new _GRenFinishBd(this,workBuilding));
        workBuilding = null;
        IsWorking = false;
    }

    public static bool AddWorker(Building building)
    {
        Dictionary<uint, Building> buildings = BuildingMgr.msInst.GetCurBuildings();
        // The first idle hut in the dictionary's enumeration order takes the job. It returns false
        // when every hut is busy or there are no huts.
        foreach (var bd in buildings)
        {
            if (bd.Value is BuilderHut)
            {
                BuilderHut hut = bd.Value as BuilderHut;
                if (!hut.IsWorking)
                {
                    hut.BeginWork(building);
                    return true;
                }
            }
        }
        return false;
    }

    public static bool RemoveWorker(Building owner)
    {
        Dictionary<uint, Building> buildings = BuildingMgr.msInst.GetCurBuildings();
        foreach (var bd in buildings)
        {
            if (bd.Value is BuilderHut)
            {
                BuilderHut hut = bd.Value as BuilderHut;
                // Huts are matched by reference, so only the hut bound to this exact building is
                // released.
                if(hut.IsWorking && hut.workBuilding == owner)
                {
                    hut.EndWork();
                    return true;
                }
            }
        }
        return false;
    }
}
