/*
 * Singleton Unity component that keeps every building entity in one id-keyed map per camp and
 * answers lookups, random picks and click-selection queries over them. Awake builds the per-camp
 * maps and must run before any lookup. CreateBuilding picks a component class from the building
 * type and the current game state, registers the result in its camp's map and, if its HP is above
 * zero, in liveBuildings; RemoveBuilding and RemoveBuildings undo this. Most queries choose their
 * camp through GetCurrentCamp, which reads the game state. RandBuilding and ReleaseRandBuilding
 * share the mBegin cursor and the mRandBuildings reservation list, which OnWarFinish resets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto;

public class BuildingMgr : MonoBehaviour
{
    //----------
    public Transform buildingRoot = null;
    public bool LoadBuildingsFinished = false;
    public int LoadBuildingNum = 0;
    /// <summary>
    /// Assigned in Awake, so it stays null until an instance has awoken.
    /// </summary>
    public static BuildingMgr msInst = null;
    //----------
    private List<Dictionary<UInt32, Building>> mId2BuildingPtr = new List<Dictionary<uint, Building>>();
    /// <summary>
    /// Shared result list for both Search overloads; each Search clears it, so a list returned
    /// earlier changes on the next call.
    /// </summary>
    private List<Building> mPriorityBuildings;
    /// <summary>
    /// Buildings reserved by RandBuilding(true). They are skipped by later picks until
    /// ReleaseRandBuilding, OnWarFinish or Clear removes them.
    /// </summary>
    private List<Building> mRandBuildings;
    private List<Building> buildings = new List<Building>();
    /// <summary>
    /// Scan start index for RandBuilding, advanced by one modulo the camp map size on every call.
    /// </summary>
    private int mBegin = 0;
    private GameStateCallBack mOnWarFinish;
    /// <summary>
    /// Buildings created with HP above zero; its size is what GetLastBuildings reports.
    /// </summary>
    private HashSet<Building> liveBuildings = new HashSet<Building>();
    public Proto.Building.Notify_BuildingInfoList dataList = null;
    private Entity mClickBuilding = null;
    /// <summary>
    /// Value stored with the last SetClickBuilding call and handed back by QueryClickBuilding.
    /// </summary>
    private float radio = 0.0f;
    //----------
    void Awake()
    {
        msInst = this;
        // Inserting at index camp on a list that grows by one each pass amounts to appending, so
        // slot n holds camp n.
        for (int camp = 0; camp < (int)EntityCamp.EC_Number; camp++)
        {
            mId2BuildingPtr.Insert(camp, new Dictionary<uint, Building>());
        }
        
        // Searched by RemoveDeadBuildings, GetBuildingByType and GetAllBuildings; Transform.Find
        // returns null when the path is absent, and those methods then throw.
        buildingRoot = transform.parent.Find("Scene/AnchorBuildings");
        mRandBuildings = new List<Building>();
        mPriorityBuildings = new List<Building>();
        mOnWarFinish = new GameStateCallBack(OnWarFinish);
        // Clear returns int so that it fits this delegate list.
        SDK.Lua.delegate_clear_list.Add(this.Clear);
    }

    /// <summary>
    /// Empties each per-camp map while keeping the four camp slots, and always returns 0 to fit the
    /// delegate list it is registered in.
    /// </summary>
    public int Clear() {
        if (mId2BuildingPtr != null) {
            foreach (Dictionary<UInt32, Building> bds in mId2BuildingPtr) {
                bds.Clear();
            }
        }
        if (mRandBuildings != null) {
            mRandBuildings.Clear();
        }
        if (mPriorityBuildings != null) {
            mPriorityBuildings.Clear();
        }
        return 0;
    }

    void Start()
    {
        IClt2Srv.msInst.RegisterOneBuildingInfo(msInst.OnUpdateOneBuilding);

        // The same delegate instance is kept in mOnWarFinish so OnDestroy can remove exactly what
        // was added here.
        State.msInst.AddStateListener(enumGameState.GS_PVE, mOnWarFinish);
        State.msInst.AddStateListener(enumGameState.GS_PVP, mOnWarFinish);
        State.msInst.AddStateListener(enumGameState.GS_Visit, mOnWarFinish);
    }

    void OnDestroy()
    {
        State.msInst.RemoveStateListener(enumGameState.GS_PVE, mOnWarFinish);
        State.msInst.RemoveStateListener(enumGameState.GS_PVP, mOnWarFinish);
        State.msInst.RemoveStateListener(enumGameState.GS_Visit, mOnWarFinish);
    }

    /// <summary>
    /// Fires for every phase of the three registered states, discarding all reservations and
    /// restarting the RandBuilding scan at index 0.
    /// </summary>
    void OnWarFinish(enumGameStatePhase gamestatephase, enumGameState gamestate)
    {
        mRandBuildings.Clear();
        mBegin = 0;
    }

    public Building GetBuilding(EntityCamp ec, UInt32 entityid)
    {
        Building building = null;
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        if (Id2BuildingPtr.TryGetValue(entityid, out building))
        {
            return building;
        }
        else
        {
            return null;
        }
    }

    public T GetBuilding<T>(EntityCamp ec, UInt32 entityid) where T : Building
    {
        Building building = GetBuilding(ec, entityid);
        if (building == null)
        {
            return null;
        }
        // The as cast yields null when the stored building is not a T.
        return building as T;
    }

    public List<Building> GetBuildings()
    {
        // Reuses one list, so the result is overwritten by the next GetBuildings call.
        buildings.Clear();
        foreach(Dictionary<UInt32, Building> bds in mId2BuildingPtr)
        {
            buildings.AddRange(bds.Values);
        }

        return buildings;
    }

    public Building GetBuilding(EntityCamp ec, BuildingType bt)
    {
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        // Returns the first match in dictionary enumeration order, which Dictionary does not
        // define.
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            if (kp.Value.GetBuildingType() == bt)
            {
                return kp.Value;
            }
        }
        return null;
    }

    public Building CreateBuilding(EntityCamp ec, UInt32 entityid, BuildingType bt, BProperty prop, Building.BdState state)
    {
        // A duplicate id only logs an error; the existing building is returned unchanged and bt,
        // prop and state are ignored.
        Building building = GetBuilding(ec, entityid);
        if (building != null)
        {
            Debug.LogError("Trying to create existed building: " + entityid);
        }
        else
        {
            GameObject bd = new GameObject(entityid.ToString());

            // The class name comes from the enum name: in PVE or PVP a type named Tower first
            // tries Tower_War, in Visit Tower_Visit, and at home plain Tower. In any other state
            // building_type stays empty.
            string building_default = bt.ToString();
            string building_type = string.Empty;
            if (State.msInst.GetGameState() == enumGameState.GS_Home || State.msInst.GetGameState() == enumGameState.GS_AHome)
            {
                building_type = building_default;
            }
            else if (State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP)
            {
                building_type = building_default + "_War";
            }
            else if (State.msInst.GetGameState() == enumGameState.GS_Visit)
            {
                building_type = building_default + "_Visit";
            }

            Component BuildingComponent = null;
            // Type.GetType with a bare name searches only the calling assembly and mscorlib, so a
            // suffixed class is chosen only if it lives there.
            if (Type.GetType(building_type) != null)
            {
                BuildingComponent = bd.AddComponent(building_type);
            }
            else
            {
                BuildingComponent = bd.AddComponent(building_default);
            }

            // The cast throws InvalidCastException if the added component does not derive from
            // Building.
            building = (Building)BuildingComponent;
            building.InitBuilding(ec, entityid, bt, prop);

            // A building created with zero HP is mapped but never counted by GetLastBuildings.
            if (building.GetProperty().mnHP > 0)
            {
                liveBuildings.Add(building);
            }

            Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
            // The duplicate case returned earlier, so this assignment always adds a new entry.
            Id2BuildingPtr[entityid] = building;

            // The state is set after registration, so lookups made during SetState already find
            // the building.
            building.SetState(state);
        }

        return building;
    }

    public bool RemoveBuilding(EntityCamp ec, UInt32 entityid)
    {
        // Always true, even when no building was found.
        bool ret = true;
        Building bd = GetBuilding(ec, entityid);
        if (bd != null)
        {
            liveBuildings.Remove(bd);
            Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
            Id2BuildingPtr.Remove(entityid);
            // Unity defers Destroy to the end of the frame; the building is already unreachable
            // through the map and liveBuildings.
            Destroy(bd.gameObject);
        }
        else
        {
            Debug.LogWarning("Trying to destroy not existed building: " + entityid);
        }

        return ret;
    }

    public int GetLastBuildings()
    {
        return liveBuildings.Count;
    }

    /// <summary>
    /// Destroys every building of the camp and empties liveBuildings for all camps, along
    /// with the path data.
    /// </summary>
    public bool RemoveBuildings(EntityCamp ec)
    {
        bool ret = true;
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            Destroy(kp.Value.gameObject);
        }

        Id2BuildingPtr.Clear();

        liveBuildings.Clear();
        PathAdmin.Instance.Clear();
        return ret;
    }

    public void RemoveDeadBuildings()
    {
        List<Building> bds = new List<Building>();
        // Destroys every Building under buildingRoot whatever its camp or state; the maps and
        // liveBuildings are left as they are.
        Building[] bdsInScene = buildingRoot.GetComponentsInChildren<Building>();
        foreach(var bd in bdsInScene)
        {
            Destroy(bd.gameObject);
        }
    }

    /// <summary>
    /// Candidates are current-camp buildings that are not reserved, a town hall or a wall. The
    /// index i counts every map entry, skipped ones too. The first candidate at i ≥ mBegin wins;
    /// failing that, the first candidate before mBegin. With 5 entries, mBegin 3 and candidates at
    /// 1 and 4, entry 4 is returned; with a candidate only at 1, entry 1; with none, the oldest
    /// reservation.
    /// </summary>
    public Building RandBuilding(bool excl)
    {
        Building bd = null;
        Building firstDead = null;
        Building idle = null;

        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)GetCurrentCamp()];
        int i = 0, firstI = 0;
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            if (!mRandBuildings.Contains(kp.Value) &&
                !kp.Value.IsTownHall() &&
                !kp.Value.IsWall())
            {
                if (i >= mBegin)
                {
                    idle = kp.Value;
                    break;
                }
                else if (firstDead == null)
                {
                    firstDead = kp.Value;
                    firstI = i;
                }
            }

            ++i;
        }

        if (idle != null)
        {
            // With excl the pick is reserved so later calls skip it until it is released.
            if (excl) mRandBuildings.Add(idle);
            bd = idle;
        }
        else if (firstDead != null)
        {
            if (excl) mRandBuildings.Add(firstDead);
            bd = firstDead;
        }
        else if (mRandBuildings.Count > 0)
        {
            // Every candidate is already reserved, so the oldest reservation is handed out again
            // without being re-added.
            bd = mRandBuildings[0];
        }
        else
        {
            bd = null;
        }

        // The fallback of 1 avoids a modulo by zero on an empty map; with 5 entries mBegin 4 wraps
        // to 0.
        mBegin = (mBegin + 1) % (Id2BuildingPtr.Count > 0 ? Id2BuildingPtr.Count : 1);

        return bd;
    }

    /// <summary>
    /// Removes every occurrence of building plus null entries; with Unity's equality, destroyed
    /// buildings compare equal to null and are dropped too.
    /// </summary>
    public void ReleaseRandBuilding(Building building)
    {
        int total = 0;
        for (int j = 0; j < mRandBuildings.Count; j++)
        {
            total = j;
            if(mRandBuildings[j] == building || mRandBuildings[j] == null)
            {
                mRandBuildings.RemoveAt(j);
                // Equals j - 1, so after the loop's ++ the same index is checked again for the
                // element that shifted into it: releasing A from [A, A, B] removes at 0 twice and
                // leaves [B].
                j = total - 1;
            }
        }
    }

    /// <summary>
    /// Any game state not listed falls back to EC_Buddy.
    /// </summary>
    public EntityCamp GetCurrentCamp()
    {
        if (State.msInst.GetGameState() == enumGameState.GS_Home || State.msInst.GetGameState() == enumGameState.GS_AHome)
        {
            return EntityCamp.EC_Buddy;
        }
        else if (State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP)
        {
            return EntityCamp.EC_Enemy;
        }
        else if (State.msInst.GetGameState() == enumGameState.GS_Visit)
        {
            return EntityCamp.EC_Visit;
        }

        return EntityCamp.EC_Buddy;
    }

    public Dictionary<UInt32, Building> GetCurBuildings()
    {
        // Returns the live map itself, so changes made by a caller change the manager's state.
        return mId2BuildingPtr[(int)GetCurrentCamp()];
    }

    //根据碰撞边到的地块位置，获取所建建筑主属性
    public Building GetBuildingByGrid(Vector2 pos)
    {
        EntityCamp ec = GetCurrentCamp();
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            Building bd = kp.Value;
            // A building covers a gs by gs square from its grid origin: origin (10, 4) with size 3
            // covers x 10 to 12 and y 4 to 6. The comparison is exact float equality, so pos must
            // hold the same whole-number coordinates.
            int gs = bd.GetBuildingProperty().grassSize;
            Vector2 bdGridPos = bd.GetGrid();

            for (int col = 0; col < gs; ++col)
            {
                for (int row = 0; row < gs; ++row)
                {
                    float x = bdGridPos.x + col;
                    float y = bdGridPos.y + row;
                    if (x == pos.x && y == pos.y)
                    {
                        return bd;
                    }
                }
            }
        }

        return null;
    }

    public List<Building> Search(EntityCamp ec, List<BuildingType> bts)
    {
        mPriorityBuildings.Clear();
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            // Null entries and buildings that are dead or upgrading are left out.
            if (kp.Value != null && bts.Contains(kp.Value.GetBuildingType()) && kp.Value.CurrentState != Building.BdState.Dead && kp.Value.CurrentState != Building.BdState.Upgrading)
            {
                mPriorityBuildings.Add(kp.Value);
            }
        }

        return mPriorityBuildings;
    }

    public List<Building> Search(EntityCamp ec, BuildingType bt)
    {
        mPriorityBuildings.Clear();
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            if (kp.Value != null && bt == kp.Value.GetBuildingType() && kp.Value.CurrentState != Building.BdState.Dead && kp.Value.CurrentState != Building.BdState.Upgrading)
            {
                mPriorityBuildings.Add(kp.Value);
            }
        }

        return mPriorityBuildings;
    }

    public static BuildingType GetBuildingTypeByCfgid(int id)
    {
        // Config ids pack type and level as type * 1000 + level: 12005 gives type 12, and
        // GetBuildingLevelByCfgid gives level 5.
        return (BuildingType)(id / 1000);
    }

    public static int GetBuildingLevelByCfgid(int id)
    {
        return id % 1000;
    }

    public static int GetCfgidByBuildingTypeAndLevel(BuildingType type, int level)
    {
        return (int)type * 1000 + level;
    }

    public static int GetBuildingIntPosByGridPos(Vector2 vPos)
    {
        // Packs a grid position as x * 100 + y after truncating both: (23, 7) gives 2307. It
        // round-trips only for y from 0 to 99.
        return (int)vPos.x*100 + (int)vPos.y;
    }

    public static Vector2 GetBuildingGridPosByIntPos(int pos)
    {
        // Integer division and remainder reverse the packing: 2307 gives (23, 7).
        return new Vector2(){x = pos / 100, y = pos % 100};
    }

    public static int GetDeadResID(int cfgID)
    {
        // Keeps the type part and puts 99 in the level slot: 12005 gives 12099.
        return cfgID/1000 * 1000 + 99;
    }

    public List<Building> GetBuildingByType(BuildingType type)
    {
        List<Building> lvHall = new List<Building>();
        // Reads the scene hierarchy rather than the maps, so every camp under buildingRoot is
        // included; GetComponentsInChildren without includeInactive skips inactive objects.
        Building[] lvHallInScene = buildingRoot.GetComponentsInChildren<Building>();
        foreach (var lv in lvHallInScene)
        {
            if (lv.GetBuildingType() == type)
                lvHall.Add(lv);
        }

        return lvHall;
    }

    public List<Building> GetAllBuildings()
    {
        List<Building> lvHall = new List<Building>();
        Building[] lvHallInScene = buildingRoot.GetComponentsInChildren<Building>();
        lvHall.AddRange(lvHallInScene);

        return lvHall;
    }

    /// <summary>
    /// Only the type part of cfgId is used. Returns the highest-level building of that type,
    /// keeping the earliest on ties: levels [3, 7, 7] return index 1 with maxLevel 7. With none, it
    /// returns null and maxLevel 0.
    /// </summary>
    public Building GetMaxBuildingByCfgId(int cfgId, out int maxLevel)
    {
        Building ret = null;

        BuildingType type = GetBuildingTypeByCfgid(cfgId);
        List<Building> List = GetBuildingByType(type);

        // V is seeded from List[0], which is why the loop starts at 1.
        int V = List.Count > 0 ? GetBuildingLevelByCfgid(List[0].GetCfgid()) : 0;
        int Max = 0;
        if (List.Count > 0)
        {
            for (int i = 1; i < List.Count; ++i)
            {
                int Cur = GetBuildingLevelByCfgid(List[i].GetCfgid());
                if (V < Cur)
                {
                    V = Cur;
                    Max = i;
                }
            }

            ret = List[Max];

        }
        else
        {
            ret = null;
        }

        maxLevel = V;

        return ret;
    }

    public void OnUpdateOneBuilding(Dictionary<object, object> retParam)
    {

    }
    public void OnFinishLoadBuildings()
    {
    }

    public void AssignWorker()
    {
        EntityCamp ec = GetCurrentCamp();
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            Building bd = kp.Value;
            // Each current-camp building that is under construction or upgrading is handed to
            // BuilderHut.AddWorker.
            if (bd.CurrentState == Building.BdState.Building || bd.CurrentState == Building.BdState.Upgrading)
            {
                BuilderHut.AddWorker(bd);
            }
        }

    }

    public void CreateShiNv()
    {
        // Spawns four servants. RandBuilding(false) reserves nothing but advances mBegin on each
        // call, so each servant's scan starts one entry later. A servant keeps its spawn position
        // when no building is found.
        for (int i = 0; i < 4; ++i)
        {
            Actor shinv = ActorMgr.msInst.CreateServant(GetCurrentCamp(), ActorType.AT_ShiNv, Utility.msInst.RequestId());
            shinv.gameObject.AddComponent<Fsm_Actor_Idle_ShiNv>();

            Building bd = RandBuilding(false);
            if(bd != null)
            {
                shinv.SetPosition(bd.GetPosition());
            }

        }
    }

    public Building GetBuildingOfLestUpgradeTime()
    {
        EntityCamp ec = GetCurrentCamp();
        Dictionary<UInt32, Building> Id2BuildingPtr = mId2BuildingPtr[(int)ec];
        Building building = null;
        float fTime = float.MaxValue;
        foreach (KeyValuePair<UInt32, Building> kp in Id2BuildingPtr)
        {
            Building bd = kp.Value;
            if (bd.CurrentState == Building.BdState.Building || bd.CurrentState == Building.BdState.Upgrading)
            {
                // The building with the smallest leftTime wins, and ties keep the first found; the
                // result is null if none has an UpgradeBuilding component.
                if(bd.GetComponent<UpgradeBuilding>() != null && fTime > bd.GetComponent<UpgradeBuilding>().leftTime)
                {
                    fTime = bd.GetComponent<UpgradeBuilding>().leftTime;
                    building = bd;
                }
            }
        }

        return building;
    }


    public void SetClickBuilding(Entity mclickBuilding, float radio)
    {
        // A null entity clears the selection and still dispatches GE_ClickBuilding with null; a
        // non-building entity changes nothing and sends no event.
        if(mclickBuilding == null)
        {
            this.mClickBuilding = null;
            this.radio = radio;
            Events.msInst.DispatchEvent(enumGameEvent.GE_ClickBuilding, mClickBuilding);
            return;
        }

        if (mclickBuilding.mEntityType == EntityType.ET_Building)
        {
            this.mClickBuilding = mclickBuilding;
            this.radio = radio;
            Events.msInst.DispatchEvent(enumGameEvent.GE_ClickBuilding, mClickBuilding);
        }


    }

    public Entity GetClickBuilding()
    {
        return mClickBuilding;
    }

    public Entity QueryClickBuilding(EntityCamp camp, out float mradio)
    {
        // mradio is always set. The clicked building is returned only when it belongs to a camp
        // other than the one passed.
        mradio = radio;
        if (this.mClickBuilding == null || camp == this.mClickBuilding.GetSelfCamp())
        {
            return null;
        }
        return this.mClickBuilding;
    }

    public void ClearClickBuilding(Building dieBuilding)
    {
        // Drops the selection if the building passed is the one currently selected.
        if (dieBuilding == mClickBuilding)
        {
            this.mClickBuilding = null;
        }
    }
}
