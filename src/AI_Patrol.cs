/*
 * Walks the FSM's master to a random point around a center. SetPatrolParam supplies the center and
 * radius before Enter, which sets the patrolling flag and runs to the point; arrival calls Exit.
 * Exit, Destruct and Reset all cancel path finding and clear the flag that IsPatroling reports.
 */
using UnityEngine;

public class AI_Patrol : IAi
{
	private bool mbPatroling;
	private Vector3 mCenterPos;
	private float mfRadius;
	private PathFindingCallBack mPathFindingCallBack;
	private PFCallBackParam mPFCallBackParam;

	public AI_Patrol()
	{
		mPFCallBackParam			= new PFCallBackParam();
		mPathFindingCallBack		= new PathFindingCallBack(OnPathFindingCallBack);
	}

	~AI_Patrol()
	{
		mPFCallBackParam			= null;
		mPathFindingCallBack		= null;
	}

	public override void Enter(IFsm fsm)
	{
		mFsm						= fsm;
		Actor actor					= (Actor)mFsm.GetMaster();
		if (actor != null)
		{
			mbPatroling				= true;
			Vector3 pos				= RandPos();					
			mPFCallBackParam.Init(PFStyle.PFS_PathFinding, null, pos);
			actor.RunTo(pos, 0f, mPathFindingCallBack, mPFCallBackParam);
		}
		else
		{
			UnityEngine.Debug.LogError("AI_Patrol: Not Actor.");
		}
	}

	protected void OnPathFindingCallBack(PFCallBackParam param)
	{		
		Exit();
	}

	public override void Exit()
	{
		Reset();
	}

	public override void Destruct()
	{
		Reset();
	}

	public override void Reset()
	{
		if (mFsm != null)
		{
			Actor actor = (Actor)mFsm.GetMaster();
			if (actor != null)
			{
				actor.CancelPF();
			}
		}

		mbPatroling = false;
	}

	public void SetPatrolParam(Vector3 center)
	{
		mCenterPos								= center;
	}

	public void SetPatrolParam(Vector3 center, float radius)
	{	
		mCenterPos								= center;
		mfRadius								= radius;
	}

	public bool IsPatroling()
	{
		return mbPatroling;
	}

	private Vector3 RandPos()
	{
		Random.seed				= Utility.msInst.RequestSeed();
		// The signed offset lies in [-radius, radius] along a random horizontal direction, so
		// center (0,0,0) with radius 5 gives a point up to 5 units away at the center's height.
		float fRandRadius		= (float)Random.Range(-mfRadius, mfRadius);
		Vector3 unitPos 		= Random.onUnitSphere;
		unitPos.y 				= 0f;
		unitPos.Normalize();
		return mCenterPos + unitPos * fRandRadius;
	}
}
