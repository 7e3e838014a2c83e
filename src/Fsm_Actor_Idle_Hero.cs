/*
 * Wanders a hero around its hero platform. Each cycle picks a random point on a ring around the
 * platform's skill position, walks there, stands for 1.5 seconds, and repeats. ComputeParam caches
 * the ring's centre and size, and refreshes them when a matching platform position-change event
 * arrives.
 */
using UnityEngine;

public class Fsm_Actor_Idle_Hero : Fsm_Actor_Idle {
	private Building mHeroPlatform;
	private uint mnEntityid;
	private Vector3 mCenterPos;
	private int mSelfSize;
	private int mGrassSize;
	private GameEventCallBack mHeroPlatformPosChgCB;
	private GameEventCallBack mHeroPlatformReSpawn;

	public Fsm_Actor_Idle_Hero () {
	}
	
	protected override void Awake () {
		base.Awake();
	}
	
	/// <summary>
	/// Listeners and ring parameters are set before base.Start so the ring is ready for the first
	/// cycle; Init must run before Start, or the parameters stay unset.
	/// </summary>
	protected override void Start () {
		mHeroPlatformPosChgCB = OnHeroPlatformPosChgCB;
		Events.msInst.AddEventListener(enumGameEvent.GE_HeroPlatformPosChg, mHeroPlatformPosChgCB);
		mHeroPlatformReSpawn = OnHeroPlatformReSpawn;
		Events.msInst.AddEventListener(enumGameEvent.GE_HeroPlatformReSpawn, mHeroPlatformReSpawn);
		
		if(null != mHeroPlatform){
			mnEntityid = mHeroPlatform.GetEntityId();
			ComputeParam();
		}
		base.Start();
	}

	public void Init(Building heroplatform){
		if(null != heroplatform){
			mHeroPlatform = heroplatform;
		}
		else{
			Debug.LogError("Fsm_Actor_Idle_Hero: heroplatform is null");
		}
	}
	
	protected override void OnDestroy () {
		base.OnDestroy();
		Events.msInst.RemoveEventListener(enumGameEvent.GE_HeroPlatformPosChg, mHeroPlatformPosChgCB);
		Events.msInst.RemoveEventListener(enumGameEvent.GE_HeroPlatformReSpawn, mHeroPlatformReSpawn);
		// Removes a pending timer so NewCycle does not run after this component is gone.
		Timer.msInst.RmCallBack(NewCycle);
	}
	
	private void ComputeParam () {
		mCenterPos = mHeroPlatform.GetSkillPosition();
		mHeroPlatform.GetSegs (out mGrassSize, out mSelfSize);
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
        // The radius lies between half the platform's own size and half of grass size minus 0.5,
        // in grid units. For example, self 3, grass 5 and GridSize 1 give Range(1.5, 2.25).
        float duration = Random.Range(mSelfSize / 2f * Scene.GridSize, (mGrassSize - 0.5f) / 2f * Scene.GridSize);
        //随机方向
		Vector3 direction = Random.onUnitSphere;
		direction.y = 0;
		direction.Normalize();
		
		mRandTarget.mPos = mCenterPos + direction * duration;
		mRandTarget.mBuilding = null;
		return mRandTarget;
	}
	
	private void OnHeroPlatformPosChgCB (object param) {
		Building building = (Building)param;
		
		if (null != building && building.GetBuildingType() == BuildingType.HeroPlatform && building.GetEntityId() == mnEntityid) {
			mHeroPlatform = building;
			ComputeParam();
			NewCycle();
		}
	}
	
	private void OnHeroPlatformReSpawn(object param){
		uint entityid = (uint)param;
		if(entityid == mnEntityid){
			// Only the platform reference is replaced; the cached centre and sizes keep their old
			// values until the next position-change event.
			mHeroPlatform = BuildingMgr.msInst.GetBuilding (EntityCamp.EC_Buddy,mnEntityid);
		}
	}
}
