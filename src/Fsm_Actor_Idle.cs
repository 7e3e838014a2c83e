/*
 * Runs an actor's idle wandering as a repeating cycle. NewCycle asks the virtual RandTarget for a
 * destination and sends the actor there; the virtual OnPathFindingCB decides what happens on
 * arrival, usually scheduling NewCycle again. The first cycle starts only when the actor fires the
 * path-finding-ready callback registered in Start. The GRen variant walks between random Fix
 * anchors of its assigned building and plays the matching animation. When that building finishes,
 * it walks to its builder hut; when a battle starts, it runs at triple speed to the current camp's
 * town hall; in both cases it is removed on arrival.
 */
using UnityEngine;

/// <summary>
/// A single reused destination object; when mBuilding is set, NewCycle walks to that building's
/// anchor and ignores mPos.
/// </summary>
public class _RandTarget{
	public Building mBuilding;
	public Vector3  mPos;

	public _RandTarget(){
		mBuilding = null;
		mPos = Vector3.zero;
	}
}

///<summary>
//每个角色的状态机
///<summary>
public class Fsm_Actor_Idle : MonoBehaviour {
    protected Actor 		   mpActor;
	private PathFindingCallBack mPathFindingCB;
	private PFCallBackParam    mPFCallBackParam;
	protected _RandTarget		mRandTarget;

	public Fsm_Actor_Idle () {
	}


	protected virtual void Awake () {
		mPFCallBackParam = new PFCallBackParam();
		mPathFindingCB = new PathFindingCallBack(OnPathFindingCB);
		mRandTarget = new _RandTarget();
	}

	protected virtual void Start () {
		mpActor = GetComponent<Actor>();
		if(null == mpActor){
			Debug.LogError("Fsm_Actor_Idle: Lost Actor-Component.");
			return ;
		}
		// No cycle starts here; NewCycle first runs when the actor reports it is ready for
		// path-finding.
		mpActor.AddPFReadyCallBack(NewCycle);
	}

	protected virtual void OnDestroy () {
		// Cancels any run in progress so the actor is not left moving toward this component's last
		// target.
		if(mpActor!=null)
			mpActor.CancelPF();
		mPFCallBackParam = null;
		mPathFindingCB = null;
	}
	
	protected void NewCycle () {
		if (null != mpActor) {
			// Any run in progress is cancelled before a new target is chosen, so only the latest
			// target's callback is relevant.
			mpActor.CancelPF();
			// Derived classes must override RandTarget to return a non-null target, because the
			// base version returns null.
			_RandTarget rt = RandTarget();
			mPFCallBackParam.Init(PFStyle.PFS_PathFinding, rt.mBuilding, rt.mPos);
			
			if (null != rt.mBuilding) {
				Vector3 pos = Vector3.zero;
				// A building target is reached at its "Spot" anchor; without one, the building
				// position is used and an error is logged. In both cases y is forced to 0 to stay
				// on the ground plane.
				Transform anchor = rt.mBuilding.GetPointedAnchor("Spot");
				if(null != anchor)
				{
					pos = anchor.position;
				}
				else
				{
					pos = rt.mBuilding.GetPosition();
					Debug.LogError("Building: " + rt.mBuilding.GetBuildingType() + " Lost Spot-Anchor");
				}
				pos.y = 0;
				mpActor.RunTo(pos, 0f, mPathFindingCB, mPFCallBackParam);
			} else {
				mpActor.RunTo(rt.mPos, 0f, mPathFindingCB, mPFCallBackParam);
			}
		}
	}

	protected virtual void OnPathFindingCB (PFCallBackParam param) {
	}


	protected virtual _RandTarget RandTarget(){
		return null;
	}
}









//----------------  小黄人  ----------------
public class _GRenFinishBd{
	public Building mBuilderHut;
	public Building mBuilding;
	public _GRenFinishBd(BuilderHut hut, Building building){
		mBuilderHut = hut;
		mBuilding = building;
	}
}

public class Fsm_Actor_Idle_GRen : Fsm_Actor_Idle {
	private Building 			mBuilding;		//Building ID唯一,因IdleCycle会换Building所以为方便Event，所以记录此ID
	/// <summary>
	/// The assigned building's id, compared against event payloads so that only this building's
	/// moves and completion affect this actor.
	/// </summary>
	private uint                mnEntityid;
	private GameEventCallBack   mStartBattle;
	private bool			    mbBattle;
	private GameEventCallBack   mBuildingPosChgCB;
	private GameEventCallBack   mBuildingFinish;
	private GameEventCallBack   mBuildHutPosChg;
	private _GRenFinishBd		mGRenFinishBd;
	private bool				mbFinished ;
	/// <summary>
	/// The Fix anchor name picked in RandTarget and replayed as the animation on arrival, so the
	/// pose matches the spot.
	/// </summary>
	private string mi_sAnim;
	public Fsm_Actor_Idle_GRen () {
	}
	
	protected override void Awake () {
		base.Awake();
		mbBattle = false;
	}
	
	protected override void Start () {
		base.Start();
		
		mStartBattle = StartBattle;
		Events.msInst.AddEventListener(enumGameEvent.GE_Battle, mStartBattle);
		mBuildingPosChgCB = OnBuildingPosChgCB;
		Events.msInst.AddEventListener(enumGameEvent.GE_BuildingPosChg, mBuildingPosChgCB);
		mBuildingFinish = OnBuildingFinish;
		Events.msInst.AddEventListener(enumGameEvent.GE_GRenFinishBd, mBuildingFinish);
		mBuildHutPosChg = OnBuildHutPosChg;
		Events.msInst.AddEventListener(enumGameEvent.GE_BuildHutPosChg, mBuildHutPosChg);

	}
	
	/// <summary>
	/// Must be called before the first cycle, because the repair branch of RandTarget reads
	/// mBuilding without a null check.
	/// </summary>
	public void Init(Building building){
		if(null != building){
			mBuilding = building;
			mnEntityid = mBuilding.GetEntityId();
		}
		else{
			Debug.LogError("Fsm_Actor_Idle_GRen: building is null");
		}
	}

	/// <summary>
	/// Clearing both flags sends the next RandTarget call back to the repair branch.
	/// </summary>
	public void ReStart(){
		mbFinished = false;
		mbBattle = false;
		NewCycle();
	}

	public bool IsFinished(){
		return mbFinished;
	}
	
	protected override void OnDestroy () {
		Events.msInst.RemoveEventListener(enumGameEvent.GE_Battle, mStartBattle);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_BuildingPosChg, mBuildingPosChgCB);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_GRenFinishBd, mBuildingFinish);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_BuildHutPosChg, mBuildHutPosChg);
		base.OnDestroy();
		
	}
	
	protected override void OnPathFindingCB (PFCallBackParam param) {
		if (null != mpActor) {
			// Arrival while finished or in battle removes the actor. A finished actor is also
			// unregistered, and BuilderHutAnim is added to the hut only when it is not already
			// there, so it is never added twice.
			if (mbFinished || mbBattle) {
				if(mbFinished){
					ActorMgr.msInst.UnRegisterGRen(mpActor);
					if(null == mGRenFinishBd.mBuilderHut.GetComponent<BuilderHutAnim>())
						mGRenFinishBd.mBuilderHut.gameObject.AddComponent<BuilderHutAnim>();
				}
				ActorMgr.msInst.RemoveActor(mpActor);
			} else {
				mpActor.PlayAnimation(mi_sAnim);
				// Repair loop: play the chosen Fix animation, then pick a new anchor after 2
				// seconds.
				Timer.msInst.CallBack(NewCycle, 2);

			}
		}
	}
	
	protected override _RandTarget RandTarget(){

		if(mbFinished){
			mRandTarget.mBuilding = mGRenFinishBd.mBuilderHut;
			mRandTarget.mPos = Vector3.zero;
		}
		else if(false == mbBattle){
			Random.seed = Utility.msInst.RequestSeed();
			// Random.Range with integers excludes the upper bound, so the name is Fix1, Fix2 or
			// Fix3; the same name selects the anchor.
			mi_sAnim = "Fix" + Random.Range(1, 4);
			
			Transform tAnchor = mBuilding.GetPointedAnchor(mi_sAnim);
            Vector3 tPos = Vector3.zero;
			if(null != tAnchor){
				tPos = tAnchor.position;
			}
			else{
                tPos = mBuilding.GetPosition();
			}
            tPos.y = 0;
			mRandTarget.mBuilding = null;
            mRandTarget.mPos = tPos;			
		}
		else{//战斗开始
			// Every call in this branch multiplies speed by 3 again; a speed of 2 becomes 6 on the
			// first battle cycle and 18 on a second.
			mRandTarget.mBuilding = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(),BuildingType.TownHall);
			mRandTarget.mPos = Vector3.zero;
			mpActor.SetSpeed(mpActor.GetSpeed() * 3f);
		}
		return mRandTarget;
	}
	
	private void StartBattle (object param) {
		mbBattle = true;
		NewCycle();
	}
	
	private void OnBuildingPosChgCB (object param) {
        Building building = (Building)param;
        // Only a move of this actor's own building, matched by id, re-routes it.
        if (null != building && building.GetEntityId() == mnEntityid) {
			NewCycle();
		}
	}
	
	private void OnBuildingFinish(object param){
		_GRenFinishBd gRenFinishBd = (_GRenFinishBd)param;
		// A completion event for this actor's own building switches it to finished mode, registers
		// it with ActorMgr, and sends it toward the hut.
		if(gRenFinishBd.mBuilding.GetEntityId() == mnEntityid){
			mbFinished = true;
			mGRenFinishBd = gRenFinishBd;
			ActorMgr.msInst.RegisterGRen(mpActor);
			NewCycle();
		}
	}
	
	private void OnBuildHutPosChg(object param){
		// Any builder-hut move re-routes the actor, whichever hut moved.
		if(null != mpActor){
			NewCycle();
		}
	}
}
