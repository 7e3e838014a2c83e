/*
 * A Building is an Entity that holds a BProperty, occupies a block of scene grid cells, and sets
 * itself up differently for home, war and friend-visit states. InitBuilding(ec, id, bt, prop)
 * fills the identity before Init; once resources are ready, InitBuilding() parents the building,
 * adds the components for the current state and counts down BuildingMgr's pending load. SetGrid
 * commits a cell by updating SGrid occupancy and scene blocking, while TempSetGrid only moves the
 * building for dragging. Die releases the cells, removes the building from BuildingMgr and puts a
 * Dead-state copy in its place, and message handlers registered through SDKMain are deleted on
 * destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Building : Entity {
	
	/// <summary>
	/// Dead makes IsAlive false, and Die places its wreck replacement in this state.
	/// </summary>
	public enum BdState {
		Creating,
		Building,
		Idle,
		Working,
        Upgrading,
        Dead
	}
	
	protected BuildingType mBuildingType;

    protected BProperty mBProperty;

    public Proto.Building.Notify_BuildingInfo resp;

    /// <summary> 记录状态 单个建筑物可以多次重用 </summary>
    public BdState CurrentState;

    /// <summary>
    /// Grid shown while dragging; it can differ from the committed mCurSGrid until SetGrid resets
    /// it.
    /// </summary>
    public Vector2 mTempGridPos;
    /// <summary>
    /// Message id to the delegate registered for it, kept so that OnDestroy can delete each one
    /// from SDKMain.
    /// </summary>
    Dictionary<string, Action<Dictionary<object, object>>> handlers = new Dictionary<string, Action<Dictionary<object, object>>>();
    /// <summary>
    /// A null argument installs a fresh default BProperty, so later reads of mBProperty find an
    /// object.
    /// </summary>
    public void SetProprty(BProperty prop = null) {
        if (prop == null) {
            prop = new BProperty();
        }
        mBProperty = prop;
    }

    protected override void Awake() {
        base.Awake();
        mEntityType = EntityType.ET_Building;
    }

    /// <summary>
    /// The resource is applied only if a property was attached before Start; OnAttacked is hooked
    /// to HP updates here.
    /// </summary>
    protected override void Start() {
        base.Start();
        if (mBProperty != null) {
            SetRes(mBProperty.mnResId);
        }
        mListener_HpUpdate += OnAttacked;
    }

    protected override void Update() {
        base.Update();
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        DeleteHandler();
    }

    /// <summary>
    /// Stores resid in mBProperty before the base call, so mBProperty must already be set.
    /// </summary>
    public override void SetRes(int resid) {
        mBProperty.mnResId = resid;
        base.SetRes(resid);
    }

    /// <summary>
    /// The same instance or a null argument is ignored; otherwise the property is replaced and its
    /// resource applied.
    /// </summary>
    public void AttachProperty(BProperty prop) {
        if (mBProperty != prop && prop!=null) {
            SetProprty(prop);
            SetRes(prop.mnResId);
        }
    }

    public override Property GetProperty() {
        return mBProperty;
    }

    public int GetIntPosition() {
        return BuildingMgr.GetBuildingIntPosByGridPos( GetGrid() );
    }

	/// <summary>
	/// Property, id, camp and building type are all set before Init is called.
	/// </summary>
	public void InitBuilding(EntityCamp ec, uint entityid, BuildingType bt, BProperty prop) {
		
        SetProprty(prop);

        mnEntityId = entityid;

		mEntityCamp = ec;
		
		mBuildingType = bt;
		
        Init();
    }

    protected override void FillProp() {

    }

    /// <summary>
    /// skillid is always filled from the property, whether or not CanCommonAttack allows an attack
    /// now.
    /// </summary>
    public override bool GetCommonSkill(out int skillid) {
        skillid = mBProperty.mnCommonSkill;

        return CanCommonAttack();
    }

    public override void GetAttackData(out int attackmindis, out int attackmaxdis, out int ssize) {
        attackmindis = mBProperty.mnAttackMinDis;
        attackmaxdis = mBProperty.mnAttackMaxDis;
        ssize = mBProperty.baseSize;
    }

    public override void GetSegs(out int gsize, out int ssize) {
        gsize = mBProperty.grassSize;
        ssize = mBProperty.baseSize;
    }

    public BuildingType GetBuildingType() {
        return mBuildingType;
    }

    public BProperty GetBuildingProperty() {
        return mBProperty;
    }

    /// <summary>
    /// Converts the world position to a grid cell and commits that cell, so the building always
    /// ends up aligned to the grid.
    /// </summary>
    public override void SetPosition(Vector3 pos) {
        int tx = 0;
        int ty = 0;
        Scene.msInst.Position2Grid(pos, out tx, out ty);

        SetGrid(new Vector2(tx, ty));
    }

    /// <summary>
    /// The transform moves on every call, but occupancy, blocking and events change only when the
    /// target cell exists and differs from the current one. For example, moving from (3,4) to
    /// (5,4): the GetSGrids_BL cells at (3,4) are cleared and unblocked, then the cells at (5,4)
    /// are claimed and blocked.
    /// </summary>
    public override void SetGrid(Vector2 gridPos) {
        int tempGridPosX = (int)gridPos.x;
        int tempGridPosY = (int)gridPos.y;
        
        Vector3 newPosition = Scene.msInst.GetGridPosition(tempGridPosX, tempGridPosY);
		
		transform.position = newPosition;

        SGrid tempSGrid = Scene.msInst.GetSGrid(tempGridPosX, tempGridPosY);

        if (tempSGrid != null && tempSGrid != mCurSGrid) {
            List<SGrid> sgs = null;
            if (mCurSGrid != null) {
                Vector2 lastGridPos = mCurSGrid.GetGrid();
                sgs = Scene.msInst.GetSGrids_BL((int)lastGridPos.x, (int)lastGridPos.y, mBProperty.grassSize);
                foreach (SGrid sg in sgs) {
                    sg.SetBuilding(null);
                }
                // The previous cell is kept in mOriSGrid; on the first placement it is the new
                // cell itself.
                mOriSGrid = mCurSGrid;
                Scene.msInst.UnBlock((int)lastGridPos.x, (int)lastGridPos.y,
                    mBProperty.grassSize, mBProperty.baseSize
                    );
            } else {
                mOriSGrid = tempSGrid;
            }

            mCurSGrid = tempSGrid;
            sgs = Scene.msInst.GetSGrids_BL(tempGridPosX, tempGridPosY, mBProperty.grassSize);
            foreach(SGrid sg in sgs) {
                sg.SetBuilding(this);
            }

            Scene.msInst.Block(tempGridPosX, tempGridPosY, mBProperty.grassSize, mBProperty.baseSize);

            if (mBuildingType == BuildingType.ArmyCamp) {
                Events.msInst.DispatchEvent(enumGameEvent.GE_ArmCampPosChg, this);
            }

            if (mBuildingType == BuildingType.HeroPlatform)
            {
                Events.msInst.DispatchEvent(enumGameEvent.GE_HeroPlatformPosChg, this);
            }

            if (mBuildingType == BuildingType.BuilderHut)
            {
                Events.msInst.DispatchEvent(enumGameEvent.GE_BuildHutPosChg, this);
            }

            // Position changes are broadcast only while the building is being built or upgraded.
            if (this.CurrentState == Building.BdState.Building || this.CurrentState == Building.BdState.Upgrading)
            {
                Events.msInst.DispatchEvent(enumGameEvent.GE_BuildingPosChg, this);
            }
        }

        // Runs even when the cell has not changed, so any drag preview position is reset to the
        // committed grid.
        mTempGridPos = GetGrid();
	}	

	/// <summary>
	/// Out of bounds (with Scene.BorderGridCount as the margin) gives false, and valid free cells
	/// give true. Otherwise the spot is allowed only if every occupied cell in the area belongs to
	/// this building itself, so moving one cell onto part of its own footprint still passes.
	/// </summary>
	public bool CanSetGrid(Vector2 gridPos) {
		
		if ( Scene.msInst.IsInBounds((int)gridPos.x, (int)gridPos.y, mBProperty.grassSize, Scene.BorderGridCount) ) {
			
			bool ret = false;

            ret = Scene.msInst.IsValidGrids((int)gridPos.x, (int)gridPos.y, mBProperty.grassSize);

			if (ret == true) {
				return true;
			} else {
                List<SGrid> sgs = Scene.msInst.GetSGrids_BL((int)gridPos.x, (int)gridPos.y, mBProperty.grassSize);
                foreach (SGrid sg in sgs) {
                    if (sg.HasBuilding() && sg.GetBuilding() != this) {
                        return false;
                    }
                }

                return true;				
			}
		} else {
			return false;
		}
	}

    /// <summary>
    /// Only these four types count as defense buildings.
    /// </summary>
    public bool IsDefenseBuilding() {

        return mBuildingType == BuildingType.ArcherTower ||
                      mBuildingType == BuildingType.Basilisk ||
                      mBuildingType == BuildingType.WizardTower ||
                      mBuildingType == BuildingType.HeroTower;
    }

	public override bool IsHeroTower() {

        return mBuildingType == BuildingType.HeroTower;
    }

    public override bool IsResBuilding() {
        return mBuildingType == BuildingType.GoldStorage ||
            mBuildingType == BuildingType.GoldProducer ||
            mBuildingType == BuildingType.HeroHall;
    }

    public override bool IsBPBing() {
        return false;
    }

    public override bool IsWall() {
        return mBuildingType == BuildingType.Wall;
    }

    public bool IsTownHall() {
        return mBuildingType == BuildingType.TownHall;
    }

    /// <summary>
    /// Wall is not in this list, so a wall is not a PVP target by this test.
    /// </summary>
    public bool IsPvpBTarget() {
        return mBuildingType == BuildingType.BuilderHut ||
            mBuildingType == BuildingType.TownHall ||
            mBuildingType == BuildingType.GoldProducer ||
            mBuildingType == BuildingType.GoldStorage ||
            mBuildingType == BuildingType.ClanCastle ||
            mBuildingType == BuildingType.Barrack ||
            mBuildingType == BuildingType.ArmyCamp ||
            mBuildingType == BuildingType.Laboratory ||
            mBuildingType == BuildingType.SpellFactory ||
            mBuildingType == BuildingType.ArcherTower ||
            mBuildingType == BuildingType.Basilisk ||
            mBuildingType == BuildingType.WizardTower ||
            mBuildingType == BuildingType.HeroTower ||
            mBuildingType == BuildingType.HeroPlatform ||
            mBuildingType == BuildingType.HeroHall;
    }

    /// <summary>
    /// Adds a state check to the base test, so a building in the Dead state is never alive.
    /// </summary>
    protected override bool IsAlive() {
        return base.IsAlive() && CurrentState != BdState.Dead;
    }

    public override bool CanMove() {
        return false;
    }
	
	#region ui part

	/// <summary>
	/// Moves only the visible position and the temp grid, without touching occupancy or blocking.
	/// OnPositionChanged is called with the previous temp grid only when the grid actually changes.
	/// </summary>
	public void TempSetGrid(Vector2 tempPos) {
		Vector3 newPosition = Scene.msInst.GetGridPosition((int)tempPos.x, (int)tempPos.y);
		transform.position = newPosition;

		Vector2 gridPos = mTempGridPos;
		mTempGridPos = tempPos;
        if (tempPos != gridPos) {
            OnPositionChanged(gridPos);
        }
	}
	
	public Vector2 GetTempGrid() {
		return mTempGridPos;	
	}
	
	/// <summary>
	/// Snaps the visible position back to the committed cell; mCurSGrid must not be null here.
	/// </summary>
	public void ReSetGrid() {
		Vector2 gridPos = mCurSGrid.GetGrid();
		
		Vector3 newPosition = Scene.msInst.GetGridPosition((int)gridPos.x, (int)gridPos.y);
		
		transform.position = newPosition;
	}

    public int GetCfgid() {
        return BuildingMgr.GetCfgidByBuildingTypeAndLevel(mBuildingType, mBProperty.mnLevel);
    }
    protected override int Vector2Direction(Vector3 vec) {
        return Vector2Direction(vec, 8, 12);
    }

    /// <summary>
    /// Home and AHome add editing components, PVE and PVP add grass only, and Visit adds grass plus
    /// selection; any other state gets no setup.
    /// </summary>
    public virtual void InitState() {
        if (State.msInst.GetGameState() == enumGameState.GS_Home ||
            State.msInst.GetGameState() == enumGameState.GS_AHome) {
            InitStateInHome();
        } else if (State.msInst.GetGameState() == enumGameState.GS_PVE ||
            State.msInst.GetGameState() == enumGameState.GS_PVP) {
            InitStateInWar();
        } else if (State.msInst.GetGameState() == enumGameState.GS_Visit)
        {
            InitStateInFriendHome();
        }
        return;
    }

    /// <summary>
    /// The selection, drag and upgrade components are added only if missing, and every building
    /// except a wall gets a BuildingGrass sized from grassSize.
    /// </summary>
    void InitStateInHome() {
        //1.绘制草地
        //2.加入选择器
        //3.加入拖动器
        if (gameObject.GetComponent<SelectBuilding>() == null) {
            gameObject.AddComponent<SelectBuilding>();
        }

        if (gameObject.GetComponent<DragBuilding>() == null) {
            gameObject.AddComponent<DragBuilding>();
        }

        if (gameObject.GetComponent<UpgradeBuilding>() == null) {
            gameObject.AddComponent<UpgradeBuilding>();
        }

        if (!IsWall()) {
            BuildingGrass grass = gameObject.AddComponent<BuildingGrass>();
            grass.SetGrassSize(GetBuildingProperty().grassSize);
        }

        // A new building starts selected and dragging at its temp grid; the drag ends here only
        // when that spot is placeable, otherwise it stays in drag.
        if (CurrentState == Building.BdState.Creating) {
            gameObject.AddComponent<ConfirmCreateBuilding>();
            gameObject.GetComponent<SelectBuilding>().SetSelected(true);
            gameObject.GetComponent<DragBuilding>().BeginDrag();
            bool canBuild = CanSetGrid(GetTempGrid());
            gameObject.GetComponent<DragBuilding>().OnDragging(canBuild);
            if (canBuild) {
                gameObject.GetComponent<DragBuilding>().EndDrag();
            }
        }
    }

    void InitStateInWar() {
        if (gameObject.GetComponent<BuildingGrass>() == null) {
            BuildingGrass grass = gameObject.AddComponent<BuildingGrass>();
            grass.SetGrassSize(GetBuildingProperty().grassSize);
        }
    }

    /// <summary>
    /// Grass is added only if missing, and a SelectBuilding component is added for a visit.
    /// </summary>
    void InitStateInFriendHome() {
        if (gameObject.GetComponent<BuildingGrass>() == null) {
            BuildingGrass grass = gameObject.AddComponent<BuildingGrass>();
            grass.SetGrassSize(GetBuildingProperty().grassSize);
        }

        gameObject.AddComponent<SelectBuilding>();
    }

    public virtual void OnConfirmCreated(bool okOrNo = true) {

    }

    /// <summary>
    /// Upgrade start adds this building to BuilderHut's workers; OnEndUpgrade and OnCancelUpgrade
    /// remove it again.
    /// </summary>
    public virtual void OnStartUpgrade() {
        BuilderHut.AddWorker(this);
    }

    public virtual bool OnEndUpgrade() {
        BuilderHut.RemoveWorker(this);
        return true;
    }

    public virtual void SetBuildingPos(Vector2 pos) {
        SetGrid(pos);
    }

    public virtual void OnCancelUpgrade() {
        BuilderHut.RemoveWorker(this);
    }

    public virtual void OnPositionChanged(Vector2 oldTempGrid) {
    }

    public virtual bool IsSelecting() {
        return true;
    }

    public virtual void OnSelected(bool sel) {
        
    }

    public virtual void SetState(BdState state) {
        this.CurrentState = state;
    }

    /// <summary>
    /// Building setup waits until the resource is ready.
    /// </summary>
    public override void OnResReadyCallBack() {
        base.OnResReadyCallBack();
        InitBuilding();
    }

    /// <summary>
    /// While the initial load is unfinished, each ready building decrements LoadBuildingNum. For
    /// example, with 3 pending, the third call reaches 0, runs OnFinishLoadBuildings and marks the
    /// load finished.
    /// </summary>
    public void InitBuilding()
    {
        gameObject.transform.parent = BuildingMgr.msInst.buildingRoot;
        InitState();
        if (!BuildingMgr.msInst.LoadBuildingsFinished)
        {
            BuildingMgr.msInst.LoadBuildingNum -= 1;
            if (BuildingMgr.msInst.LoadBuildingNum == 0)
            {
                BuildingMgr.msInst.OnFinishLoadBuildings();
                BuildingMgr.msInst.LoadBuildingsFinished = true;
            }
        }
    }

    /// <summary>
    /// Type, property and grid are captured first because the grid references are cleared and the
    /// building is removed before its replacement is made. After base.Die and the wall or building
    /// death event, a Dead-state copy is created with a new id in the current camp at the same
    /// grid.
    /// </summary>
    public override void Die()
    {
        //记录一下参数
        BuildingType bt = GetBuildingType();
        // A copy is taken, so changing its mnResId to the dead resource leaves this building's own
        // property as it is.
        BProperty bp = new BProperty(GetBuildingProperty());
        bp.mnResId = BuildingMgr.GetDeadResID(bp.mnResId);
        Vector2 grid = GetGrid();

        BuildingMgr.msInst.ClearClickBuilding(this);

        BuildingEffect.PlayBuildingDieEffect(this);
        //这里要释放建筑的grid
        if (mCurSGrid != null)
        {
            Vector2 tGridPos = mCurSGrid.GetGrid();
            List<SGrid> listG = Scene.msInst.GetSGrids_BL((int)tGridPos.x, (int)tGridPos.y, mBProperty.grassSize);
            foreach (SGrid g in listG)
            {
                g.SetBuilding(null);
            }
            Scene.msInst.UnBlock((int)tGridPos.x, (int)tGridPos.y,
                mBProperty.grassSize, mBProperty.baseSize
                );
        }
        mOriSGrid = null;
        mCurSGrid = null;

        base.Die();

        if (mBuildingType == BuildingType.Wall)
        {
            Events.msInst.DispatchEvent(enumGameEvent.GE_WallDie, this);
        }
        else
        {
            Events.msInst.DispatchEvent(enumGameEvent.GE_BDie, this);
        }
        BuildingMgr.msInst.RemoveBuilding(mEntityCamp, mnEntityId);
        Building tBd = BuildingMgr.msInst.CreateBuilding(BuildingMgr.msInst.GetCurrentCamp(),Utility.msInst.RequestId(), bt, bp, Building.BdState.Dead);
        // SetGrid on the replacement claims and blocks the cells; the UnBlock after it releases
        // the blocking again while the replacement stays registered as the cells' building.
        tBd.SetGrid(grid);
        Scene.msInst.UnBlock((int)grid.x, (int)grid.y,
               mBProperty.grassSize, mBProperty.baseSize
               );
    }

    /// <summary>
    /// Resource buildings also dispatch GE_ResBHurt after the base hurt handling.
    /// </summary>
    public override void Hurt()
    {
        base.Hurt();

        if (IsResBuilding()) {
            Events.msInst.DispatchEvent(enumGameEvent.GE_ResBHurt, this);
        }
    }

    public virtual void Lose(int decre)
    {
        
    }

    /// <summary>
    /// The HP bar is added on the first hit. The float cast keeps the fraction, for example 300 /
    /// 1200 gives 0.25 rather than 0, and enemy buildings use a different bar image from the
    /// others.
    /// </summary>
    void OnAttacked(int maxHP, int curHP) {
        NewBHp hpbar = gameObject.GetComponent<NewBHp>();
        if (hpbar == null)
        {
            hpbar = gameObject.AddComponent<NewBHp>();
        }

        hpbar.SetProgress((float)curHP / maxHP);
        if (mEntityCamp == EntityCamp.EC_Enemy)
            hpbar.SetHPImage("bar8");
        else
            hpbar.SetHPImage("bar5");
    }

    /// <summary>
    /// Passes each stored delegate back to SDKMain under its message id.
    /// </summary>
    void DeleteHandler()
    {
        foreach (KeyValuePair<string, Action<Dictionary<object, object>>> entry in handlers)
        {
            SDKMain.msInst.DeleteHandler(entry.Key, entry.Value);
        }
    }

    /// <summary>
    /// With moreCb, the handler is combined with any delegate already stored for the id; without
    /// it, the stored one is replaced. In both cases the handler is also registered with SDKMain
    /// using the same moreCb flag.
    /// </summary>
    public void RegisterHandler(string msg_id, Action<Dictionary<object, object>> handler, bool moreCb = false)
    {
        if (moreCb)
        {
            if (handlers.ContainsKey(msg_id))
            {
                handlers[msg_id] += handler;
            }
            else
            {
                handlers[msg_id] = handler;
            }
        }
        else
        {
            handlers[msg_id] = handler;

        }
        SDKMain.msInst.RegisterHandler(msg_id, handler, moreCb);
    }
    #endregion
}
