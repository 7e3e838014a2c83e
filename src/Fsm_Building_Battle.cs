/*
 * Runs a building's combat loop. NewCycle enters the search stage directly, without queueing
 * through PathAdmin; ExitSearT stores the found target and enters the attack stage; ExitAtking
 * clears the target and searches again. There is no path-finding stage, so ExitPathF only records
 * the target and KeepSearT does nothing. Nothing here assigns mAI_SearT, so the loop idles until a
 * derived class sets it.
 */
using UnityEngine;
///<summary>
//建筑的战斗状态机
///<summary>
public abstract class Fsm_Building_Battle : MonoBehaviour, IFsm
{
	private Building   mpBuilding;
	private Entity mTarget;

	protected AI_SearT mAI_SearT;
	private AI_Atking  mAI_Atking;
	
	protected Fsm_Building_Battle()
	{
	}
	
	protected virtual void Awake()
	{
		mAI_Atking  = new AI_Atking();
	}
	
	protected virtual void Start() 
	{
		mpBuilding = GetComponent<Building>();
		if (null == mpBuilding) {
			Debug.LogError("Fsm_Building_Battle: Lost Building-Component.");
			return;
		}
		NewCycle();
	}
	
	protected virtual void OnDestroy()
	{
		this.Destruct();
	}

	public Entity  GetMaster() {
		return mpBuilding;
	}

	public Entity  GetTarget() {
		return mTarget;
	}
	
	public void NewCycle() {
		if (null != mAI_SearT && null != mpBuilding) {
			mAI_SearT.Enter(this);
		}
	}
	
	public void ExitSearT(Entity target) {
		mTarget = target;
		if (null != mAI_Atking && null != mpBuilding) {
			mAI_Atking.Enter(this);
		}
	}
	
	public void KeepSearT() {
	}
	
	public void ExitPathF(Entity target) {
		mTarget = target;
	}
	
	public void ExitAtking () {
		// The target is cleared before the next search, so GetTarget returns null between attacks.
		mTarget = null;
		NewCycle();
	}
	
	public void Destruct () {
		if (mAI_SearT != null) {
			mAI_SearT.Destruct();
			mAI_SearT = null;
		}
		if (mAI_Atking != null) {
			mAI_Atking.Destruct();
			mAI_Atking = null;
		}
	}
	
	public void Reset () {
		if(null != mAI_SearT){
			mAI_SearT.Reset();
		}
		if (mAI_Atking != null) {
			mAI_Atking.Reset();
		}
	}
}
