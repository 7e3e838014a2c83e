/*
 * Moves the FSM's master into attack reach of its target. Reach is the attack range plus half the
 * target's physics size, both scaled to world units. If the master is already within reach, Enter
 * exits at once; otherwise it runs toward a building's edge or follows any other target, and the
 * path-finding callback then exits. Exit cancels path finding, drops the reached target's death
 * listener and reports that target through ExitPathF. A target death instead cancels path finding
 * and starts a new FSM cycle.
 */
using UnityEngine;

public class AI_PathF : IAi
{
	private PathFindingCallBack mPathFindingCallBack;
	private PFCallBackParam mPFCallBackParam;

	public AI_PathF()
	{
		mPFCallBackParam			= new PFCallBackParam();
		mPathFindingCallBack		= new PathFindingCallBack(OnPathFindingCallBack);
	}

	~AI_PathF()
	{
		mPFCallBackParam			= null;
		mPathFindingCallBack		= null;
	}
	
	public override void Enter(IFsm fsm)
	{
		mFsm		= fsm;
		Actor actor = (Actor)mFsm.GetMaster();
		if (actor != null)
		{
			Entity target			= mFsm.GetTarget();
			// The handler is removed in OnTargetDie or when the state exits.
			target.mListener_Die	-= OnTargetDie;
			target.mListener_Die	+= OnTargetDie;

			int nTargetPhysics							= 0;
			int nTargetSize								= 0;
			int nAttackRange							= 0;
			actor.GetAttackData(out nTargetSize, out nAttackRange, out nTargetPhysics);
			// The range is divided by 1000 and then scaled by GridSize, so 1500 with GridSize 2
			// gives 3.0.
			float fAttackRadius							= (float)nAttackRange / 1000f * Scene.GridSize;
			int nNumber									= 0;
			// GetSegs overwrites the physics value read from the actor's attack data with the
			// target's own.
			target.GetSegs(out nNumber, out nTargetPhysics);
			float fTargetRadius							= (float)nTargetPhysics / 2f * Scene.GridSize;

			float fDesRadius							= fAttackRadius + fTargetRadius;
			Vector3 v									= actor.GetSkillPosition() - target.GetSkillPosition();
			if (fDesRadius >= v.magnitude)
			{
				mTarget = target;
				Exit();
			}
			else
			{
				mPFCallBackParam.Init(PFStyle.PFS_PathFinding, target, Vector3.zero);
				if (target.GetEntityType() == EntityType.ET_Building)
				{
					v.Normalize();
					// Aims at the point on the line from the target toward the actor, at exactly
					// the reach distance.
					Vector3 pos	= target.GetSkillPosition() + v * (fAttackRadius + fTargetRadius);
					actor.RunTo(pos, 0f, mPathFindingCallBack, mPFCallBackParam);
				}
				else
				{
					actor.Follow((Actor)target, fAttackRadius + fTargetRadius, mPathFindingCallBack, mPFCallBackParam);
				}
			}
		}
		else
		{
			UnityEngine.Debug.LogError("AI_PathF: Not Actor.");
		}
	}

	public override void Exit()
	{
		Reset();
		if (mTarget != null)
		{
			mTarget.mListener_Die	-= OnTargetDie;
		}
		if (mFsm != null)
		{
			mFsm.ExitPathF(mTarget);
			// Clearing mFsm makes a repeated Exit log an error rather than call ExitPathF twice.
			mFsm = null;
		}
		else
		{
			UnityEngine.Debug.LogError("mFsm is Null.");
		}
	}

	private void PathEnd()
	{
		if (mFsm != null)
		{		
			mFsm.ExitPathF(mTarget);			
			mFsm = null;
		}
		else
		{
			UnityEngine.Debug.LogError("mFsm is Null.");
		}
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
	}

	protected void OnPathFindingCallBack(PFCallBackParam param)
	{	
		mTarget = param.mEntity;
		Exit();
	}
	
	private void OnTargetDie(Entity entity)
	{
		entity.mListener_Die	-= OnTargetDie;
		if (mFsm != null)
		{
			Reset();

			if (mTarget != null && mTarget == entity)
			{
				mTarget = null;	
			}
			
			mFsm.NewCycle();
		}
	}
}
