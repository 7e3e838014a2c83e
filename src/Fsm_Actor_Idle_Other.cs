/*
 * Wanders an actor around its army camp. Each cycle picks a random point on a ring around the
 * camp's skill position, walks there, stands for 1.5 seconds, and repeats. ComputeParam caches the
 * ring, and it is refreshed when a matching ArmyCamp move event arrives.
 */
using UnityEngine;

public class Fsm_Actor_Idle_Other : Fsm_Actor_Idle {	//因为要必要的监听事件，所以继承自Idle而不是Battle
	private Building mArmCamp;
	private uint mnEntityid;
	private Vector3 mCenterPos;
	private int mSelfSize;
	private int mGrassSize;
	private GameEventCallBack mArmCampPosChgCB;
	private GameEventCallBack mArmCampReSpawn;
	
	public Fsm_Actor_Idle_Other () {
	}
	
	protected override void Awake () {
		base.Awake();
	}
	
	/// <summary>
	/// base.Start runs first here, which is possible because the first cycle waits for the actor's
	/// path-finding-ready callback; the ring parameters are computed before that.
	/// </summary>
	protected override void Start () {
		base.Start();
		
		mArmCampPosChgCB = OnArmCampPosChgCB;
		Events.msInst.AddEventListener(enumGameEvent.GE_ArmCampPosChg, mArmCampPosChgCB);
		mArmCampReSpawn = OnArmCampReSpawn;
		Events.msInst.AddEventListener(enumGameEvent.GE_ArmCampReSpawn, mArmCampReSpawn);
		
		if(null != mArmCamp){
			mnEntityid = mArmCamp.GetEntityId();
			ComputeParam();
		}
	}
	
	public void Init(Building armycamp){
		if(null != armycamp){
			mArmCamp = armycamp;
		}
		else{
			Debug.LogError("Fsm_Actor_Idle_Other: armcamp is null");
		}
	}
	
	protected override void OnDestroy () {
		base.OnDestroy();
		Events.msInst.RemoveEventListener(enumGameEvent.GE_ArmCampPosChg, mArmCampPosChgCB);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_ArmCampReSpawn, mArmCampReSpawn);
	}
	
	private void ComputeParam () {
		mCenterPos = mArmCamp.GetSkillPosition();
		mArmCamp.GetSegs (out mGrassSize, out mSelfSize);
	}
	
	protected override void OnPathFindingCB (PFCallBackParam param) {
		if (null != mpActor) {
			mpActor.PlayAnimation(AnimId.AI_Stand);
			Timer.msInst.CallBack(NewCycle, 1.5f);
		}
	}
	
	protected override _RandTarget RandTarget() {
        //随机距离
		Random.seed = Utility.msInst.RequestSeed();
        // The ring runs from half the camp's own size to half of grass size minus 0.5, in grid
        // units; self 4, grass 6 and GridSize 1 give Range(2, 2.75).
        float duration = Random.Range(mSelfSize / 2f * Scene.GridSize, (mGrassSize - 0.5f) / 2f * Scene.GridSize);
        //随机方向
		Vector3 direction = Random.onUnitSphere;
		direction.y = 0;
		direction.Normalize();
		
		mRandTarget.mPos = mCenterPos + direction * duration;
		mRandTarget.mBuilding = null;
		return mRandTarget;
	}
	
	private void OnArmCampPosChgCB (object param) {
		Building building = (Building)param;
		
		if (null != building && building.GetBuildingType() == BuildingType.ArmyCamp && building.GetEntityId() == mnEntityid) {
			mArmCamp = building;
			ComputeParam();
			NewCycle();
		}
	}
	
	private void OnArmCampReSpawn(object param){
		uint entityid = (uint)param;
		if(entityid == mnEntityid){
			// A respawn swaps in the new camp object but keeps the cached centre and sizes.
			mArmCamp = BuildingMgr.msInst.GetBuilding (EntityCamp.EC_Buddy,mnEntityid);
		}
	}

	/// <summary>
	/// Returns the current camp reference, which changes after a move or respawn event.
	/// </summary>
	public Building GetBuilding(){
		return mArmCamp;
	}

}
