/*
 * Walks an actor between buildings chosen by BuildingMgr.RandBuilding. At each one it plays an
 * attack animation toward the target, releases the building, and picks the next target 2 seconds
 * later. Once a battle starts, it runs at triple speed to the current camp's town hall and is
 * removed on arrival.
 */
using UnityEngine;

public class Fsm_Actor_Idle_ShiNv : Fsm_Actor_Idle {
	private Building mBuilding;			//失女和小黄人需要此功能
	private GameEventCallBack mStartBattle;
	private bool			  mbBattle;
	
	public Fsm_Actor_Idle_ShiNv () {
	}
	
	protected override void Awake () {
		base.Awake();
		mbBattle = false;
	}
	
	protected override void Start () {
		base.Start();

		mStartBattle = StartBattle;
		Events.msInst.AddEventListener(enumGameEvent.GE_Battle, mStartBattle);
	}
	
	protected override void OnDestroy () {
		// Hands the last chosen building back to BuildingMgr before the listener is removed.
		if(null != mBuilding){
			BuildingMgr.msInst.ReleaseRandBuilding(mBuilding);
		}
		Events.msInst.RemoveEventListener(enumGameEvent.GE_Battle, mStartBattle);
		base.OnDestroy();
	}

	protected override void OnPathFindingCB (PFCallBackParam param) {

		if (null != mpActor) {

			if(!mbBattle){
                // mEntity is null when the target was a plain position, so the attack animation
                // aims at mPos instead.
                if(param.mEntity!=null)
                {
			    mpActor.PlayAnimation(AnimId.AI_Attack, param.mEntity.GetSkillPosition());
				BuildingMgr.msInst.ReleaseRandBuilding((Building)param.mEntity);
                }
                else 
                {
                     mpActor.PlayAnimation(AnimId.AI_Attack, param.mPos);
                }
				Timer.msInst.CallBack(NewCycle, 2);		//运行与攻击交替进行
			}
			else{				
				ActorMgr.msInst.RemoveActor(mpActor);
			}
		}
	}
	
	protected override _RandTarget RandTarget(){
		
		
		if(!mbBattle){
			mRandTarget.mBuilding = BuildingMgr.msInst.RandBuilding(true);
			mRandTarget.mPos = Vector3.zero;
			
			// The chosen building is remembered so StartBattle and OnDestroy can release it.
			mBuilding = mRandTarget.mBuilding;
		}
		else{//战斗开始
			mRandTarget.mBuilding = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(),BuildingType.TownHall);
			mRandTarget.mPos = Vector3.zero;
			mBuilding = mRandTarget.mBuilding;
			mpActor.SetSpeed(mpActor.GetSpeed() * 3f);
		}
		return mRandTarget;
	}

	private void StartBattle (object param) {
		mbBattle = true;
		// The current random building is released before the actor switches to the town hall run.
		if(null != mBuilding){
			BuildingMgr.msInst.ReleaseRandBuilding(mBuilding);
		}
		
		NewCycle();
	}
}
