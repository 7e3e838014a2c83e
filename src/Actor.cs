/*
 * Runs a moving battlefield unit (a hero or another ActorType) as an Entity component, keeping its
 * stats in an AProperty and handing all movement to a PathFinding component that Start adds.
 * SetPosition keeps the actor registered in the scene grid cell it stands on, and heroes also
 * block that cell while standing on it. Heroes gain energy from a one-second timer and from
 * UpdateEnergy when another entity dies. At 10000 energy the energy skill is offered, and
 * CastSkill empties the energy again. On each hit, GetHitPassiveSkill checks the entries in
 * mnSkillsCD, and SkillCDOperation counts a skill's cooldown down on the shared Timer. Changes to
 * HP and energy update bar components, and InitActor must run before SetRes or any property read,
 * because mAProperty stays null until it does.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The ActorType that InitActor sets decides which paths apply: energy, passive skills, cell
/// blocking, the hero bar and death handling.
/// </summary>
public class Actor : Entity
{
    //实体类型
    private ActorType mActorType = ActorType.AT_Unknown;

    //属性
    private AProperty mAProperty;

    //寻路组件
    private PathFinding mPathFinding;

    //寻路相关
    private System.Collections.ArrayList mPFReadyCallBack;

    //战斗开始事件
    private GameEventCallBack mStartBattle;

    //能量值事件
    public Action<int,int> mListener_Energy;

    //float value
    public float scale = 1.0f;

	public bool isAttackMove = false;

    //英雄是否是攻击方
    public bool mnIsAttacker = false;

    //英雄行为状态机
    Fsm_Actor_Battle actorBattle;

    //能量值（英雄）
    private int EnergyValue = 10000;

    /// <summary>
    /// OnEnergyTime sets this each tick. It turns true only on a tick that finds energy already at
    /// the cap, and false on any tick that still adds energy.
    /// </summary>
    bool isCanUseSkill;

    private bool mbJumpWall = true;
    //技能CD控制
    private Dictionary<int,SkillCDOperation>  mnSkillsCD = new Dictionary<int,SkillCDOperation>();

	private int lastRow = -1;
	private int lastCol = -1;
    /// <summary>
    /// The last position whose cell SetPosBlock blocked. SetPosUnBlock clears the cell under this
    /// position whenever that cell reports blocked.
    /// </summary>
    private Vector3 oldPos = Vector3.zero;

    //安置光效
    private GameObject PutEffect;

    /// <summary>
    /// Creating the ready-callback list here lets AddPFReadyCallBack queue callbacks before Start
    /// runs.
    /// </summary>
    protected override void Awake ()
    {
        base.Awake ();
        mEntityType = EntityType.ET_Actor;
        mPFReadyCallBack = new System.Collections.ArrayList();
    }

    //设置属性
    public void SetProprty(AProperty prop = null)
    {
        // A null argument gets a fresh default AProperty, so mAProperty is non-null once this
        // method has run.
        if(prop == null)
            prop = new AProperty();
        mAProperty =prop ;
    }

    //速度
    float mfSpeed
    {
        // World speed is derived from the integer mnSp, and 3.6 is returned when there is no
        // property. For example, mnSp 1406 reads back as 1406 * 0.00256 = 3.59936.
        get
        {
            AProperty tProperty =  GetProperty() as AProperty;
            if (tProperty == null)
                return 3.6f;
            return tProperty.mnSp * 0.00256f;
        }
        set
        {
            AProperty tProperty =  GetProperty() as AProperty;
            if (tProperty == null)
                return;
            // Inverse of the getter, floored. Setting 3.6 gives 3600 / 2.56 = 1406.25, which is
            // stored as 1406, so a round trip loses a little speed.
            tProperty.mnSp = Mathf.FloorToInt((value*1000f)/(2.56f));
        }
    }

    protected override void Start ()
    {
        base.Start ();        
        // PathFinding is added only once. PathOn then gives it the scene's path manager and grid,
        // and the movement calls further down depend on that data.
        if(mPathFinding == null){
            mPathFinding = gameObject.AddComponent<PathFinding> ();
            if(mPathFinding == null){
                Debug.LogError("Actor PathFinding is null");
			}else{

                PathOn (Scene.msInst);

            }
        }

        //监听属性改变
        mListener_HpUpdate += OnAttacked;

        //监听能量改变
        mListener_Energy += OnEnergyChanged;

        // Energy ticks start at once (first after 1s, then every second) for non-enemy heroes in
        // PVE, PVP or GS_AHome, and for enemy heroes in GS_AHome. Other enemy heroes wait for
        // GE_Battle, whose handler StartBattle starts the same tick.
        if(IsHero()){
            if(mEntityCamp == EntityCamp.EC_Enemy){
                if(State.msInst.GetGameState() == enumGameState.GS_AHome)
                {
                    InvokeRepeating("OnEnergyTime",1f,1f);
                }
                else
                {
                    // The delegate is kept in a field so OnDestroy can remove the exact instance
                    // it registered.
                    mStartBattle =  new GameEventCallBack(StartBattle);
                    Events.msInst.AddEventListener(enumGameEvent.GE_Battle,mStartBattle);
                }
            }
            else if(State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP
                    || State.msInst.GetGameState() == enumGameState.GS_AHome){

                InvokeRepeating("OnEnergyTime",1f,1f);
            }
        }
    }
	
    /// <summary>
    /// AT_ShiNv and AT_GRen actors always report alive here, and every other type uses the base
    /// check.
    /// </summary>
    protected override bool IsAlive()
    {
        bool alive = true;

//        如果是我方实体，需要等待Die()函数的执行，才能被判定为真正的死亡
        if(mActorType != ActorType.AT_ShiNv && mActorType != ActorType.AT_GRen)
            alive = base.IsAlive();

        return alive;
    }

    protected override void Update ()
    {
        base.Update ();
    }

    protected override void OnDestroy()
    {
        if(mPathFinding != null)
            mPathFinding.CancelPathFinding();

        // Mirrors Start: enemy heroes drop their GE_Battle listener and every hero stops the
        // energy tick. CancelInvoke does nothing if no tick was started.
        if(IsHero())
        {
            if(mEntityCamp == EntityCamp.EC_Enemy)
            {
                Events.msInst.RemoveEventListener(enumGameEvent.GE_Battle,mStartBattle);
                mStartBattle = null;
            }

            this.CancelInvoke("OnEnergyTime");
        }

        base.OnDestroy ();
    }

    /// <summary>
    /// Writes into mAProperty before the base load, so the property must already exist.
    /// </summary>
    public override void SetRes (int resid)
    {
        mAProperty.mnResId = resid;
        base.SetRes (resid);
    }

    public override Property GetProperty ()
    {
        return mAProperty;
    }

    /// <summary>
    /// SetProprty must come first, because the SetRes call at the end reads the resource id from
    /// the property it installs.
    /// </summary>
    public void InitActor(EntityCamp ec, uint entityid, ActorType at ,AProperty prop)
    {
        SetProprty(prop);
        mnEntityId = entityid;
        mEntityCamp = ec;
        mActorType = at;
        Init ();
        SetRes (mAProperty.mnResId);
    }

    protected override void FillProp()
    {
        //其他属性配置
    }

    protected override Config.ClickFriendsConfig GetZanProperty()
    {
        Config.ClickFriendsConfig pp = base.GetZanProperty ();
        return pp;
    }

    //普通技能CD好了就发出来
    public override bool GetCommonSkill (out int skillid)
    {
        skillid = mAProperty.mnCommonSkill;
        return CanCommonAttack();
    }

    //返回技能是否可用
    public override bool GetEnergySkill (out int skillid)
    {      
        if(IsHero() && mAProperty.mnCurEnergy >= EnergyValue && mAProperty.mnEnergySkill > 0 && CanSkillAttack())
        {           
            skillid = mAProperty.mnEnergySkill;            
            mAProperty.mnSkillLevel = mAProperty.mnEnergyLevel;
            return true;
        }

        skillid = mAProperty.mnEnergySkill;
        return false;
    }

    //返回被动技能
    public override bool GetHitPassiveSkill(out int skillid,int hurt)
    {
        // Non-heroes always fall through to 0 and false. For heroes, the first passive skill that
        // triggers and is off cooldown starts its cooldown, pops its name and returns true.
        if (IsHero())
        {
            //技能ID是被动技能ID，触发值是受到的伤害程度类型

            Config.SkillConfig tempskillconfig = null;
            //循环遍历被动技能ID
            foreach(KeyValuePair<int, SkillCDOperation> pair   in  mnSkillsCD )
            {
                // For SAT_FaShuFanTan, Random.Range(1, 101) yields 1 to 100, so a TypeParam1Data
                // of 250 gives a 25% chance on each hit. The roll happens before the cooldown
                // check.
                tempskillconfig = Config.Skill[pair.Key];             
                //如果是被动技能守护
                if (tempskillconfig.SkillAttack==(int)SkillAttackType.SAT_HuShen)
                {
                    //检查技能需求参数中是否有自残制
                    if (tempskillconfig.TypeParam[0] == (int)Passive_Skill_Need.PS_ZiCanZhi)
                    {
                        // HP is taken as mnHP minus this hit, and the percentage is compared with
                        // TypeParam1Data / 10. Example: with maxHP 1000, HP 400, hurt 150 and
                        // TypeParam1Data 300, the result is 25% <= 30%, so the guard triggers.
                        int nowHP = mAProperty.mnHP - hurt;
                        //判断阈值
                        if (nowHP*100f/mAProperty.mnMaxHP <= tempskillconfig.TypeParam1Data*100/1000f)
                        {
                            //如果CD时间可以使用
                            if (mnSkillsCD[pair.Key].State == false)
                            {
                                //返回被动技能ID
                                skillid = tempskillconfig.Id;
                                //CD时间
                                mnSkillsCD[pair.Key].ContinueTime = tempskillconfig.Cd;
                                //CD状态开始了
                                mnSkillsCD[pair.Key].State = true;

                                //生成UI视图 弹出被动技能名(UI，被动技能表的ID)
                                PopInfo(Utility.msInst.UIKey2Str(tempskillconfig.TID));

                                // If the hit would leave HP at or below 0, the battle state
                                // machine is stopped. The death animation plays after 0.5s, and
                                // the machine runs again after 5s. The method still returns true,
                                // and actorBattle is fetched lazily and then cached.
                                if (nowHP <= 0)
                                {
                                    if (actorBattle == null)
                                    {
                                        actorBattle = GetComponent<Fsm_Actor_Battle>();
                                    }                                   
                                    actorBattle.Stop();

                                    Timer.msInst.CallBack(() =>
                                    {
                                        PlayAnimation(AnimId.AI_Die);                                      
                                    },0.5f);

                                    
                                    Timer.msInst.CallBack(() =>
                                    {
                                        actorBattle.Run();
                                    },5f);



                                }

                                // Returning here ends the scan, so at most one passive fires per
                                // hit, in whatever order the dictionary enumerates.
                                return true;

                            }
                        }                        
                    }
                }

                //如果是被动技能法术反弹
                if(tempskillconfig.SkillAttack == (int)SkillAttackType.SAT_FaShuFanTan)
                {
                    //检查技能需求中是否有被击
                    if(tempskillconfig.TypeParam[0] == (int)Passive_Skill_Need.PS_BeiJi)
                    {
                        //判断阈值
                        if(UnityEngine.Random.Range(1, 101) <= tempskillconfig.TypeParam1Data * 100 / 1000f)
                        {
                            //如果CD时间可以使用
                            if(mnSkillsCD[pair.Key].State == false)
                            {
                                //返回被动技能ID
                                skillid = tempskillconfig.Id;
                                //CD时间
                                mnSkillsCD[pair.Key].ContinueTime = tempskillconfig.Cd;
                                //CD状态开始了
                                mnSkillsCD[pair.Key].State = true;

                                //生成UI视图 展示被动技能名字
                                PopInfo(Utility.msInst.UIKey2Str(tempskillconfig.TID));

                                return true;

                            }
                        }
                    }
                }


            }
        }

        // Reached when the actor is not a hero, when no passive qualified, or when every
        // qualifying passive was on cooldown.
        skillid = 0;
        return false;
    }

    //放技能要处理的事件
    public override void CastSkill (int skillid)
    {
        // Only a hero's energy skill spends energy. Energy drops to 0, and listeners, including
        // OnEnergyChanged, receive (0, 10000).
        if(IsHero() && skillid == mAProperty.mnEnergySkill)
        {
            //清空英雄除能量值
            mAProperty.mnCurEnergy = 0;

            //通知UI刷新能量游标
            if(mListener_Energy != null)            
                mListener_Energy(mAProperty.mnCurEnergy,EnergyValue);

        }
    }

    //获取攻击距离
    public override void GetAttackData (out int attackmindis, out int attackmaxdis, out int ssize)
    {
        // Both distances come straight from the property, and the size output is always 0 for
        // actors.
        attackmindis = mAProperty.mnAttackMinDis;
        attackmaxdis = mAProperty.mnAttackMaxDis;
        ssize = 0;
    }


    public override void GetSegs (out int gsize, out int ssize)
    {
        // Actors report fixed values, gsize 0 and ssize 1, whatever their state.
        gsize = 0;
        ssize = 1;
    }

    //获取角色类型
    public ActorType GetActorType()
    {
        return mActorType;
    }

    //获取角色寻路数据
    public void PathOn (IPathOn pathon)
    {
        // A null source is ignored. Data is forwarded only once PathFinding exists, so a call
        // before Start passes nothing on.
        if(pathon != null)
        {
            PathManagerComponent pc = null;
            PathGridComponent gc = null;
            pathon.GetPathFindingData (out pc, out gc);
            if(mPathFinding != null)
                mPathFinding.SetPathFindingData(pc,gc);
        }
	}

    /// <summary>
    /// Returns null until Start has added PathFinding.
    /// </summary>
    public PathManagerComponent GetPathManagerComponent()
    {
        if (mPathFinding != null)
            return mPathFinding.GetPathManagerComponent();
        return null;
    }

    //寻路相关
    public void RunTo(Entity target,float rdis,PathFindingCallBack callback,PFCallBackParam param){
        // Heads for the target's skill position rather than its transform position, and passes
        // rdis through unchanged.
        RunTo(target.GetSkillPosition(),rdis,callback,param);
    }
    /// <summary>
    /// This and the other pathfinding wrappers do nothing before Start has added the component.
    /// </summary>
    public void RunTo(Vector3 pos,float rdis,PathFindingCallBack callback,PFCallBackParam param){
        if(mPathFinding != null)
            mPathFinding.RunTo(pos,rdis,callback,param);
    }
    public void Follow(Actor target, float rdis, PathFindingCallBack callback, PFCallBackParam param)
    {
        if(mPathFinding != null)
            mPathFinding.Follow(target, rdis, callback, param);
    }

    public void Detect(Vector3 pos, PathFindingCallBack callback, PFCallBackParam param)
    {
        if (mPathFinding != null)
            mPathFinding.Detect(pos, callback, param);
    }

    public void CancelPF(){
        if(mPathFinding != null)
            mPathFinding.CancelPathFinding();
    }

	public override void SetPosition (Vector3 pos)
	{
        // Vector3.zero is treated as "no position" and ignored, so an actor can never be placed
        // exactly at the origin.
        if(pos == Vector3.zero)
            return;
        
        // A hero carries its cell block along: the block at oldPos is released and the cell under
        // the new position is blocked.
        if(mActorType == ActorType.AT_Hero)
            SetPosBlock(pos);
        
        mTrans.position = pos;

        int col = 0;
		int row = 0;
		// When the actor enters a new cell it leaves the old one, and mOriSGrid keeps that old
		// cell. On the first placement mOriSGrid is the new cell itself, and a position with no
		// SGrid leaves membership unchanged.
		Scene.msInst.Position2Grid (pos, out col, out row);

        SGrid grid = Scene.msInst.GetSGrid (col, row);
		if (grid != null) {
            
            if (grid != mCurSGrid)
            {
                if(mCurSGrid != null)
                {
                    mCurSGrid.RemoveActor (this);
                    mOriSGrid = mCurSGrid;
                }
                else
                    mOriSGrid = grid;

                mCurSGrid = grid;
                grid.AddActor (this);
            }
		}
	}

    /// <summary>
    /// Snaps to the cell centre through SetPosition, so blocking and grid membership update the
    /// same way as any other move.
    /// </summary>
    public override void SetGrid (Vector2 gridPos)
    {
        Vector3 v = Scene.msInst.GetGridCenter((int)gridPos.x, (int)gridPos.y);
        SetPosition(v);
    }
    
    /// <summary>
    /// The speed is stored only when PathFinding exists. Before Start, the call changes nothing,
    /// not even mnSp.
    /// </summary>
    public void SetSpeed(float speed) 
    {
        if(mPathFinding!= null)
        {
            mfSpeed = speed;
            mPathFinding.SetSpeed(speed);
        }
	}

    public float GetSpeed()
    {       
        return mfSpeed;
    }

    public override bool IsBPBing()
    {
        return mActorType == ActorType.AT_BPBing;
    }

    public override bool IsMJXWei()
    {
        return mActorType == ActorType.AT_MJXWei;
    }

    public override bool IsLiShi()
    {
        return mActorType == ActorType.AT_LiShi;
    }

    public override bool IsCiKe()
    {
        return mActorType == ActorType.AT_CiKe;
    }

    public override bool IsHero()
    {
        return mActorType == ActorType.AT_Hero;
    }
    
    public override bool IsWall()
    {
        return false;
    }

    public override bool CanMove()
    {        
        bool v = true;
        // A null state counts as allowing movement, and movement needs both the state and the base
        // check to allow it.
        if(mEState != null)
            v = mEState.CanMove();
        
        bool b = v && base.CanMove();
        
        if(!b) {
            bool base_can_move = base.CanMove();
            bool st_can_move = mEState == null? true : mEState.CanMove();
        }
        
        return b;
    }

    public bool IsRemote()
    {
        return mAProperty.mbRemote;
    }

    protected override int Vector2Direction(Vector3 vec)
    {
        return Vector2Direction(vec,6,8);
    }

    public int GetDirection()
    {
        return mDir;
    }

    public override void Die ()
    {
        //死亡特效
        BuildingEffect.PlayNPCDieEffect(this);

        // The cell is read before membership is cleared, and a non-hero's grave is placed there
        // later.
        Vector2 curPos = GetGrid();
        
        // Leaving the cell and clearing both references means a later SetPosition treats the next
        // cell as the first placement.
        if (mCurSGrid != null)
        {
            mCurSGrid.RemoveActor(this);            
        }
        mOriSGrid = null;
        mCurSGrid = null;
        
        if(mPathFinding != null)
            mPathFinding.CancelPathFinding();    

        base.Die ();

        // GE_ADie is sent for every actor, after the base death handling.
        Events.msInst.DispatchEvent (enumGameEvent.GE_ADie, this);
        // A hero clears the touched-hero selection if it is this hero, releases its blocked cell,
        // gets a death effect at its Effect anchor, raises GE_HeroDie and loses its bar. Any other
        // actor is removed from ActorMgr and leaves a grave at its old cell.
        if(IsHero()){
            if(this == ActorMgr.msInst.QueryTauchHero()){
				ActorMgr.msInst.SetTauchActor(null);
            }
            SetPosUnBlock();

            //特效绑点
            Transform tef  =this.GetPointedAnchor("Effect");           
            GameObject go = ResLoad.msInst.LoadEffect("Effect/Hero_Die",tef.position, Quaternion.identity);
            Utility.msInst.AttachNode(tef,go.transform,tef.name, false);

            Events.msInst.DispatchEvent(enumGameEvent.GE_HeroDie, this);

            NewHHp com = gameObject.GetComponent<NewHHp>();
            if(com != null)
            {
                UnityEngine.GameObject.Destroy(com);
            }
        }else{
            ActorMgr.msInst.RemoveActor(mEntityCamp, mnEntityId);
            CreateNPCGrave(curPos);
        }
    }

    /// <summary>
    /// Adds the dying entity's DieEnergy to a hero's energy, capped at 10000. For example, 9500
    /// plus 800 gives 10000, while the popup still shows +800.
    /// </summary>
    public override void UpdateEnergy(Entity entity,EntityType entityType)
    {
        if(GetActorType() == ActorType.AT_Hero)
        {
            //能量恢复
            int curEnergy =  mAProperty.mnCurEnergy;
            int energy = entity.GetProperty().DieEnergy;
            curEnergy = Mathf.Min(mAProperty.mnCurEnergy + energy, EnergyValue);

            //弹出能量文字提示UI
            if(energy > 0)
                PopInfo("+" + energy,2);

            mAProperty.mnCurEnergy = curEnergy;

            // Called directly rather than through mListener_Energy, so other subscribers to that
            // action are not told here.
            OnEnergyChanged(curEnergy,EnergyValue);
        }
    }

    /// <summary>
    /// Creates a level-1 NPCGrave in the current camp with a new id, sets its grass size from its
    /// config, and snaps it to the given cell.
    /// </summary>
    private void CreateNPCGrave(Vector2 pos){
        //生成战败者之墓
        BProperty bp = new BProperty();	
        int bid = BuildingMgr.GetCfgidByBuildingTypeAndLevel(BuildingType.NPCGrave, 1);
        bp.grassSize = Config.Building[bid].GrassSize;
        bp.mnResId = bid;			
        Building graveBuilding = BuildingMgr.msInst.CreateBuilding (BuildingMgr.msInst.GetCurrentCamp (),Utility.msInst.RequestId (), BuildingType.NPCGrave, bp, Building.BdState.Idle);
        graveBuilding.SetGrid (pos);
    }

    private void OnPFReady()
    {

        // Each queued callback runs once, and then the queue is emptied.
        for(int i = 0; i < mPFReadyCallBack.Count; i++)
        {
            PFReadyCallBack callback = mPFReadyCallBack[i] as PFReadyCallBack;
            callback();
        }
        mPFReadyCallBack.Clear();
        
        // Speed becomes mnSp * GridSize / 1000. The mfSpeed setter then rewrites mnSp from that
        // value using its own 2.56 factor.
        SetSpeed(mAProperty.mnSp * Scene.GridSize / 1000f);
    }

    private bool IsPFReady()
    {
        return mPathFinding != null && mPathFinding.IsPFReady();
    }

    public void AddPFReadyCallBack(PFReadyCallBack callback)
    {
        // Runs the callback at once if pathfinding is ready. Otherwise the callback is queued, and
        // an equal delegate already in the queue is not added twice.
        if(IsPFReady())
            callback();
        else
        {
            if(!mPFReadyCallBack.Contains(callback))
            {
                mPFReadyCallBack.Add(callback);
            }
        }
    }

    //设置该位置格子是否变得不能通行
    public void SetPosBlock(Vector3 pos)
    {
        // The cell blocked before is released first, and then a 1x1 area at the new cell is
        // blocked and pos is remembered.
        SetPosUnBlock();
        
        int index = 0;
        int row = 0;
        int col = 0;
        
        QueryIndex(pos,out index,out row,out col);
        
        Scene.msInst.Block(row,col,1,1);
        oldPos = pos;
    }
    
    //设置该位置格子是否变得能通行
    public void SetPosUnBlock()
    {
        // Acts only when the cell at oldPos reports blocked. oldPos itself is left unchanged.
        if(QueryIsBlock(oldPos))
        {
            int index = 0;
            int row = 0;
            int col = 0;

            QueryIndex(oldPos,out index,out row,out col);

            Scene.msInst.UnBlock(row,col,1,1);
        }
        
        
    }

    public Vector3 GetCenterPos(Vector3 pos)
    {
        int index = 0;
        int row = 0;
        int col = 0;

        // pos is turned into the scene's flat index, then into a row and column, and the centre of
        // that cell is returned.
        QueryIndex(pos,out index,out row,out col);

        return Scene.msInst.GetGridCenter(row,col);
        
    }

    //是否可通行
    public bool QueryIsBlock(Vector3 pos)
    {
        return Scene.msInst.IsBlock(pos);
    }

	private void QueryIndex(Vector3 pos,out int index,out int row,out int col)
	{
		// Row and column both come from this one index, so all three outputs describe the same
		// cell.
		index = Scene.msInst.ToIndex(pos);
		row = Scene.msInst.ToRow (index);
		col = Scene.msInst.ToColumn (index);
	}
	
	public void RemovePFReadyCallBack(PFReadyCallBack callback)
    {
        // Removing a callback that is not queued does nothing.
        if(mPFReadyCallBack.Contains(callback))
        {
            mPFReadyCallBack.Remove(callback);
        }
    }

	private void OnAttacked(int maxHP, int curHP)
	{

	    // Returns early only when the actor is not alive and gameObject also compares null. In
	    // every other case the bars update.
	    if (!IsAlive() && gameObject == null)
        {
            return;
        }
		
		// Heroes use NewHHp, which also shows the level, and other actors use NewNHp. The
		// component is added on first use. Enemies get bar8 and everyone else bar5. The 1.0f
		// factor forces float division, so 300 of 1200 gives 0.25 rather than 0.
		if(IsHero())
        {
            NewHHp com = gameObject.GetComponent<NewHHp>();
            if(com == null)
            {
                com = gameObject.AddComponent<NewHHp>();
            }

            com.SetProgress(1.0f * curHP / maxHP);
            com.SetLv(GetProperty().mnLevel);
            //添加血条颜色
            if(mEntityCamp == EntityCamp.EC_Enemy)
            {
                com.SetHPImage("bar8");
            }
            else
            {
                com.SetHPImage("bar5");
            }

		}
        else
        {
            NewNHp com = gameObject.GetComponent<NewNHp>();

            if (com == null)
            {
                com = gameObject.AddComponent<NewNHp>();

            }

            com.SetProgress(1.0f*curHP/maxHP);
            //添加血条颜色
            if(mEntityCamp == EntityCamp.EC_Enemy)
            {
                com.SetHPImage("bar8");
            }
            else
            {
                com.SetHPImage("bar5");
            }
        }

	        
	}

    //能量值改变监听
    private void OnEnergyChanged(int curEnergy,int maxEnergy)
    {
        // Skipped once IsAlive is false. Any actor gets the hero bar here, and 5000 of 10000 fills
        // the power bar to 0.5.
        if(!IsAlive())
            return;
        //改变血条
        NewHHp com = gameObject.GetComponent<NewHHp>();
        if (com == null)
        {
            com = gameObject.AddComponent<NewHHp>();
        }
        
        com.SetPowerProgress(1.0f*curEnergy/maxEnergy);
        com.SetLv(GetProperty().mnLevel);
        //添加血条颜色
        if(mEntityCamp == EntityCamp.EC_Enemy)
        {
            com.SetHPImage("bar8");
        }
        else
        {
            com.SetHPImage("bar5");
        }
    }
    
    public override void OnResReadyCallBack ()
    {
        base.OnResReadyCallBack ();
        // The coroutine is started by its name string, so renaming _DefaultAnim would stop it from
        // starting.
        StartCoroutine("_DefaultAnim");

        // Enemy heroes get the red light shadow and other heroes the green one, while non-heroes
        // get the default shadow. Each call adds another ActorShadow.
        if(IsHero())
        {
            //添加角色阴影
            if(mEntityCamp == EntityCamp.EC_Enemy)
                gameObject.AddComponent<ActorShadow>().SetType("HeroLight_1_RED");
            else
                gameObject.AddComponent<ActorShadow>().SetType("HeroLight_2_Green");
        }
        else
        {
            gameObject.AddComponent<ActorShadow>();
        }


        // Scales only the Base child node by the scale field, and only if that node is found.
        Transform tBase = Utility.msInst.FindNode(GetTrans(),"Base");
        if (tBase != null)
            tBase.localScale = tBase.localScale*scale;

    }

    //默认动作播放
   private IEnumerator _DefaultAnim()
    {

	   // Waits one frame. Then, in PVE or PVP only, friendly EC_Buddy actors play the stand
	   // animation toward Scene.CenterPos.
	   yield  return null;
		
	   if(State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP)
	   {
			if(mEntityCamp == EntityCamp.EC_Buddy)
				PlayAnimation(AnimId.AI_Stand,Scene.CenterPos);
		   
	   }
    }

    private void StartBattle(object param)
    {
        // GE_Battle handler for enemy heroes. It starts the same one-second tick as Start, which
        // is invoked by name and so must match OnEnergyTime.
        InvokeRepeating("OnEnergyTime",1f,1f);
    }

    //监听时间，回能量
    public void OnEnergyTime()
    {


        // Each tick adds mnEnergyRS, capped at 10000, and notifies listeners. For example, 9800
        // with a regen of 300 becomes 10000. isCanUseSkill turns true only on the next tick, so it
        // lags the cap by up to a second.
        if(mAProperty.mnCurEnergy < EnergyValue)
        {
            mAProperty.mnCurEnergy = Mathf.Min(mAProperty.mnCurEnergy + mAProperty.mnEnergyRS, EnergyValue);

            if(mListener_Energy != null)            
                mListener_Energy(mAProperty.mnCurEnergy,EnergyValue);

            isCanUseSkill = false;
        }
        else
        {

            isCanUseSkill = true;
        }
    }

    //能否使用技能
    public bool CanUseSkill()
    {
        return isCanUseSkill;
    }

    //是否可跳墙
    public bool JumpWall()
    {
        return mbJumpWall;
    }

    //变大
    public void ToBig(Vector3 scale)
    {
        // Replaces the whole transform's scale, not just the Base node that OnResReadyCallBack
        // scales.
        transform.localScale = scale;
    }

    //改变颜色
    public void ChangeColor(Color color)
    {
        entityBase.GetComponent<tk2dSprite>().color = color;
    }

    //播放尼姑安置光效
    public void PutNPCEffect()
    {
        // Each call loads a new effect and keeps only the latest in PutEffect. The effect is
        // positioned once at the skill position.
        PutEffect = ResLoad.msInst.LoadEffect("Effect/toufangbingzhong");
        PutEffect.transform.position = GetSkillPosition();

    }

}

//技能CDoperation
public class SkillCDOperation
{
    /// <summary>
    /// The countdown works on this field in place, so once the cooldown ends it no longer holds the
    /// configured Cd.
    /// </summary>
    public int ContinueTime;
    
    private bool state = false;

    //状态
    public bool State
    {
        set
        {
            // state is assigned before UpdateState runs, so a countdown that ends inside this
            // call leaves State false. Callers set ContinueTime first, as GetHitPassiveSkill does.
            state = value;
            if(value)
            {
                UpdateState();
            }
        }
        get
        {
            return state;
        }
    }

    //状态CD倒计时
    private void UpdateState()
    {
        // Counts down one step per second on the shared timer, the first step at once from the
        // setter, so a skill with Cd 5 stays on cooldown about 4 seconds and a Cd of 0 or 1 is
        // cleared by that first step.
        ContinueTime = ContinueTime - 1;
        if(ContinueTime > 0)
        {
            // Each step schedules the next one on the shared Timer, so the cooldown needs no
            // per-frame update.
            Timer.msInst.CallBack (UpdateState, 1f);
        }
        else
        {
            // Going through the property ends the cooldown. The setter does not call UpdateState
            // for false, so the chain of timer steps stops here.
            State = false;
        }
    }

    
}
