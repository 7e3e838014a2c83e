/*
 * Drives an actor's battle behaviour as a chain of AI stages: search, optional patrol,
 * path-finding, then attack. Each stage hands control back by calling ExitSearT, KeepSearT,
 * ExitPathF or ExitAtking on this component, and ExitAtking loops back to NewCycle. NewCycle does
 * not enter the search itself; it queues it with PathAdmin, which starts it in a later frame.
 * Nothing in this class assigns mAI_SearT or mAI_Patrol, so searching stays idle until a derived
 * class sets them. Stop and Run switch canSearch and the owner's protection, which pauses or
 * resumes the whole loop.
 */
using UnityEngine;
///<summary>
//每个角色的本体状态
///<summary>
public abstract class Fsm_Actor_Battle : MonoBehaviour, IFsm
{
	private Actor mpActor;
	private Entity mTarget;
	protected AI_SearT mAI_SearT;
	protected AI_Patrol mAI_Patrol;
	protected AI_PathF mAI_PathF;		    //寻路
	private AI_Atking  mAI_Atking;		    //攻击
    private GameEventCallBack mOnWallDie;
    private GameEventCallBack mOnHeroDie;
	private SetActorGrid	  mSetActorGrid;
	private Actor Owner;
	private bool isClick;
	private PFCallBackParam mPFCallBackParam;

	/// <summary>
	/// Holds the actor from the latest GE_HeroDie event, whether or not it matched this actor;
	/// DeleteHero checks it after the delay.
	/// </summary>
	private Actor tActor=null;
    //敌方是否允许搜索
    public bool canSearch = true;
	protected Fsm_Actor_Battle()
	{
	}
	
	/// <summary>
	/// The path-finding and attack stages are created here so they exist before Start calls
	/// NewCycle; Owner and mpActor both end up as this object's Actor component.
	/// </summary>
	protected virtual void Awake()
	{
		Events.msInst.AddEventListener(enumGameEvent.GE_FightOver, FightOver);
		
		mAI_PathF   = new AI_PathF();
		mAI_Atking  = new AI_Atking();
		mSetActorGrid = new SetActorGrid();
		Owner = gameObject.GetComponent<Actor>();
		mPFCallBackParam = new PFCallBackParam();
	}
	
	
	protected virtual void Start() 
	{
        Events.msInst.AddEventListener(enumGameEvent.GE_ClickBuilding, ClickBuildingCall);

		mpActor = GetComponent<Actor>();
		// The click listener is already registered when this check fails, but the first cycle and
		// the wall and hero listeners are skipped.
		if (null == mpActor) {
			Debug.LogError("Fsm_Actor_Battle: Lost Actor-Component.");
			return;
		}
		NewCycle();
		// Only buddy-camp actors listen for wall deaths; OnDestroy still removes mOnWallDie, which
		// stays null for other camps.
		if (mpActor.GetSelfCamp() == EntityCamp.EC_Buddy ) {
			mOnWallDie = OnWallDie ;
			Events.msInst.AddEventListener(enumGameEvent.GE_WallDie, mOnWallDie);
		}

		if( mpActor.GetActorType()==ActorType.AT_Hero ){
			mOnHeroDie = OnHeroDie ;
			Events.msInst.AddEventListener(enumGameEvent.GE_HeroDie, mOnHeroDie);
		}

	}

    //判断是否是敌方建筑
    void ClickBuildingCall(object obj)
    {
        // A null object or a building whose enemy camp is this actor's own camp restarts the loop:
        // Reset clears every stage, then NewCycle queues a fresh search.
        if (obj == null || (((Building)obj).GetEnemyCamp() == mpActor.GetSelfCamp()))
        {
            if (!isClick)
            {
                Reset();
                NewCycle();
            }
        }
    }
	
	protected virtual void OnDestroy()
	{
		this.Destruct();
        Events.msInst.RemoveEventListener(enumGameEvent.GE_ClickBuilding, ClickBuildingCall);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_WallDie, mOnWallDie);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_FightOver, FightOver);
		if( mpActor!=null && mpActor.GetActorType()==ActorType.AT_Hero ){
			Events.msInst.RemoveEventListener(enumGameEvent.GE_HeroDie, mOnHeroDie);
		}
	}

	public Entity  GetMaster() {
		return mpActor;
	}

	public Entity  GetTarget() {
		return mTarget;
	}



    /// <summary>
    /// 搜索，进入攻击状态
    /// </summary>
	public void NewCycle() {
		// All four conditions must hold; after Stop sets canSearch to false, later calls from
		// ExitAtking or RunToPos arrival queue nothing.
		if (null != mAI_SearT && null != mpActor && 
		    !mpActor.IsDie && canSearch) {
			PathAdmin.Instance.AddPath(this, mAI_SearT);
		}
	}

	public void Stop() {
		Reset ();
		// Stop clears the stages first, then blocks new searches; Run undoes both and queues a
		// search.
		Owner.SetProtection(true);
		canSearch = false;
	}
	
    /// <summary>
    /// 状态开始，进入搜索状态
    /// </summary>
	public void Run() {
        Owner.SetProtection(false);
		canSearch = true;
		NewCycle ();
	}
	
	public void RunToPos(Vector3 tPos)
	{
		// On arrival at tPos the completion delegate re-enters the loop through NewCycle.
		mPFCallBackParam.Init(PFStyle.PFS_PathFinding, null, tPos);
		Owner.RunTo(tPos, 0, delegate(PFCallBackParam param){
			NewCycle();
		}, mPFCallBackParam);
	}
	
	///<summary>
	/// 开始寻路，关闭索敌
	///<summary>
	public void ExitSearT(Entity target) {
		mTarget = target;
		if (null != mAI_PathF && null != mpActor) {
			if(null != mAI_Patrol){
				// When a patrol exists, the search scope is widened to Scene.mnMaxRow grids and
				// patrolling stops before path-finding begins.
				SetMaxScope(Scene.mnMaxRow);
				mAI_Patrol.Exit();
			}
			mAI_PathF.Enter (this);
		}
	}

	public void EnterPathF() {
		mAI_PathF.Enter (this);
	}
	
	public void KeepSearT() {
		// Patrol is started only when it is not already running, so repeated KeepSearT calls do
		// not restart it.
		if (null != mAI_Patrol && false==mAI_Patrol.IsPatroling() ) {
			mAI_Patrol.Enter (this);
		}
	}
	
	/// <summary>
	/// 开始攻击，关闭寻路
	/// </summary>
	public void ExitPathF(Entity target) {
		mTarget = target;
		if (null != mAI_Atking && null != mpActor) {
			mAI_Atking.Enter(this);
		}
	}
	
	public void ExitAtking () {
		NewCycle();
	}
	
	public void ExitPathF () {
		mAI_PathF.Exit();
	}
	
	private void FightOver (object obj) {
	}
	
	/// <summary>
	/// Each stage is nulled after Destruct, so later Reset, NewCycle or ExitPathF calls skip it.
	/// </summary>
	public void Destruct () {
		if (mAI_SearT != null) {
			mAI_SearT.Destruct();
			mAI_SearT = null;
		}
		if (mAI_Patrol != null) {
			mAI_Patrol.Destruct();
			mAI_Patrol = null;
		}
		if (mAI_PathF != null) {
			mAI_PathF.Destruct();
			mAI_PathF = null;
		}
		if (mAI_Atking != null) {
			mAI_Atking.Destruct();
			mAI_Atking = null;
		}
	}
    /// <summary>
    /// 恢复原始值
    /// </summary>
	public void Reset () {
		if(null != mAI_SearT){
			mAI_SearT.Reset();
		}
		// Unlike the other stages, the patrol is dropped after Reset, so KeepSearT and
		// SetPatrolParam do nothing until a derived class assigns a new one.
		if (mAI_Patrol != null) {
			mAI_Patrol.Reset();
			mAI_Patrol=null;
		}
		if (mAI_PathF != null) {
			mAI_PathF.Reset();
		}
		if (mAI_Atking != null) {
			mAI_Atking.Reset();
		}
	}
	
    //墙壁死了
	private void OnWallDie(object param){
	}


    /// <summary>
    /// 英雄死亡时，播放死亡动画并延时移除
    /// </summary>
    /// <param name="param">Actor</param>
	private void OnHeroDie(object param){
		tActor = (Actor)param;

        // Matches on both entity id and camp, so an event for another actor or for an actor of
        // another camp is ignored.
        if (tActor.GetEntityId() == this.mpActor.GetEntityId() && tActor.GetSelfCamp() == this.mpActor.GetSelfCamp()) 
        {
			Reset();
			tActor.PlayAnimation(AnimId.AI_Die);
			// DeleteHero runs after 2 seconds, which leaves time for the death animation.
			Timer.msInst.CallBack(DeleteHero, 2);
        }
	}

	void DeleteHero(){
		if(tActor!=null)
			ActorMgr.msInst.RemoveActor(mpActor);
	}

	public void SetMaxScope(int grids){
		if (null != mAI_SearT) {
			mAI_SearT.SetMaxScope(grids);
		}
	}

	public void SetPatrolParam(Vector3 center, float radius){
		if (null != mAI_Patrol) {
			mAI_Patrol.SetPatrolParam(center, radius);
		}
	}
}
