/*
 * Moves thrown objects from a start point to a target along a shaped path. _P2PCurve takes a base
 * polyline from _P2PCurveDB and rotates and scales it each frame so that its end lands on the
 * current target. It advances along that path by elapsed time, against a flight time fixed at
 * launch. ThrowOut_P2PCurve pools these curves and starts one per EnterStage. On each GE_Update
 * event it steps the busy ones and reports each arrival to the most recent thrower.
 */
using UnityEngine;
using SimpleAI.Steering;


public class _P2PCurve
{
	enumP2PCurveState menumState;

	enumThrowOutFixType mFixType;

	float mfSpeed;

	Vector3 mBegPos;
	Vector3 mEndPos;

	Entity mTarget;
	Transform mTargetTrans;
	GameObject mThrowee;
	Transform mThroweeTrans;

	PolylinePathway mPolyLine;

	float mTotalTime;
	float mCostTime;

	int mnSeq;

	public _P2PCurve()
	{
		menumState = enumP2PCurveState.P2P_Idle;
	}

	public void Init(enumThrowOutFixType fixtype, int bezier, float fspeed, Vector3 beg, Vector3 end, Entity target, GameObject throwee, int seq)
	{
		menumState = enumP2PCurveState.P2P_Busy;

		mFixType = fixtype;
		mfSpeed = fspeed;
		mBegPos = beg;
		mEndPos = end;

		mTarget = target;
		mTargetTrans = null;
		if (mTarget != null)
		{
			if (mTarget.GetEntityType() == EntityType.ET_Building)
			{
				// A building is aimed at its child node named Hit1, and any other entity at its
				// own transform. When no transform results, the fixed end point is used.
				mTargetTrans = Utility.msInst.FindNode(mTarget.transform, "Hit1");
			}
			else
			{
				mTargetTrans = mTarget.transform;
			}
		}
		mThrowee = throwee;
		if (mThrowee != null)
		{
			mThroweeTrans = mThrowee.transform;
		}

		mnSeq = seq;

		// The throwee is placed at the launch point before any frame runs.
		mThroweeTrans.position = mBegPos;
		Vector3 targetpos = Vector3.zero;
		if (mFixType == enumThrowOutFixType.TOFT_FixActor)
		{
			if (mTargetTrans != null)
			{
				targetpos = mTargetTrans.position;
			}
			else
			{
				targetpos = mEndPos;
			}
		}
		else if (mFixType == enumThrowOutFixType.TOFT_FixPoint)
		{
			targetpos = mEndPos;
		}

		// Flight time is fixed here from the launch distance: 10 units at speed 5 gives 2 s. A
		// moving target later changes where the path ends, but not this duration.
		mTotalTime = Vector3.Distance(targetpos, mBegPos) / mfSpeed;
		mCostTime = 0;

		mPolyLine = _P2PCurveDB.GetBasePolyLine(bezier);
	}

	public enumP2PCurveState GetState()
	{
		return menumState;
	}
	public int Seq()
	{
		return mnSeq;
	}
	public Vector3 Pos()
	{
		if (mTargetTrans == null)
		{
			return mEndPos;
		}
		return mTargetTrans.position;
	}

	Vector3 tTo = Vector3.zero;
	Vector3 tRev = Vector3.zero;
	Vector3 tRevProj = Vector3.zero;
	Quaternion tRot = Quaternion.identity;
	Quaternion tRotProj = Quaternion.identity;

	Vector3 tDir = Vector3.zero;
	public bool Update()
	{
		if (menumState == enumP2PCurveState.P2P_Busy)
		{
			Vector3 targetpos = Vector3.zero;
			if (mFixType == enumThrowOutFixType.TOFT_FixActor)
			{
				if (mTargetTrans != null)
				{
					targetpos = mTargetTrans.position;
					// Saving the live position means that if the target transform later compares
					// equal to null, both this method and Pos() fall back to the last seen point.
					mEndPos = targetpos;
				}
				else
				{
					targetpos = mEndPos;
				}
			}
			else if (mFixType == enumThrowOutFixType.TOFT_FixPoint)
			{
				targetpos = mEndPos;
			}
			else
			{
				UnityEngine.Debug.LogError("Unknown ThrowOutFixType in skill");
			}

			if (mThroweeTrans != null)
			{
				mCostTime += Time.deltaTime;
				if (mCostTime >= mTotalTime)
				{
					//Snap to final position without polyline
					mThroweeTrans.position = targetpos;
					menumState = enumP2PCurveState.P2P_Idle;
					return true;
				}

				// Progress depends on time alone. At 0.5 s of a 2 s flight, the point sits a
				// quarter of the way along the polyline's length.
				float fPosLen = mPolyLine.GetTotalPathLength() * mCostTime / mTotalTime;
				tTo = mPolyLine.MapPathDistanceToPoint(fPosLen);

				tRev = targetpos - mBegPos;
				tRevProj = tRev;
				tRevProj.y = 0;
				tRot = Quaternion.FromToRotation(Vector3.right, tRevProj);
				tRotProj = Quaternion.FromToRotation(tRevProj, tRev);

				float fPos = tRev.magnitude;

				// tRot turns +X toward the horizontal direction to the target, and tRotProj tilts
				// that onto the full direction. fPos then scales by the start-to-target distance.
				// A base point (1,0,0) therefore maps exactly to targetpos, so the base polyline
				// is read with +X as forward and 1 as full length.
				tTo = tRotProj * (tRot * tTo) * fPos + mBegPos;

				tDir = tTo - mThroweeTrans.position;
				mThroweeTrans.position = tTo;
				mThroweeTrans.rotation = Quaternion.LookRotation(tDir);
			}
			else
			{
				menumState = enumP2PCurveState.P2P_Idle;
				return true;
			}

		}

		return false;
	}
}

public class ThrowOut_P2PCurve : IThrowOutTrace
{
	enumThrowOutFixType menumThrowOutFixType;

	int mBezier;
	float mfFlySpeed;

	IThrower mThrower;

	System.Collections.Generic.List<_P2PCurve> mP2PCurves;

	GameEventCallBack mGameEventCallBack;
	bool mbListening;

	public ThrowOut_P2PCurve(enumThrowOutFixType fixtype, int bezier, float speed)
	{
		menumThrowOutFixType = fixtype;
		mBezier = bezier;
		mfFlySpeed = speed;
		mP2PCurves = new System.Collections.Generic.List<_P2PCurve>();

		// Listens for the per-frame event only while curves are in flight; the listener is removed
		// once all curves are idle and added again on the next launch.
		mGameEventCallBack = new GameEventCallBack(Update);
		Events.msInst.AddEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
		mbListening = true;
	}
	~ThrowOut_P2PCurve()
	{
		Events.msInst.RemoveEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
	}

	_P2PCurve GetIdleCurve()
	{
		_P2PCurve curve = null;

		// Idle curves are reused before a new one is created, so the pool only grows to the
		// largest number of curves in flight at once.
		foreach (_P2PCurve it in mP2PCurves)
		{
			if (it.GetState() == enumP2PCurveState.P2P_Idle)
			{
				curve = it;
				break;
			}
		}

		if (curve == null)
		{
			curve = new _P2PCurve();
			mP2PCurves.Add(curve);
		}

		return curve;
	}

	//起飞
	public void EnterStage(IThrower thrower, Vector3 begin, Vector3 end, Entity target, GameObject throwee, int seq)
	{
		_P2PCurve curve = GetIdleCurve();

		curve.Init(menumThrowOutFixType, mBezier, mfFlySpeed, begin, end, target, throwee, seq);
		// Only one thrower is kept, so arrivals from earlier launches are reported to whichever
		// thrower launched most recently.
		mThrower = thrower;
		if (!mbListening)
		{
			Events.msInst.AddEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
			mbListening = true;
		}
	}

	//到达
	public void Arriving(int seq, Vector3 pos)
	{
		if (mThrower != null)
		{
			mThrower.Arriving(seq, pos);
		}
	}

	void Update(object sender)
	{
		foreach (_P2PCurve it in mP2PCurves)
		{
			if (it.GetState() == enumP2PCurveState.P2P_Busy
				&& it.Update())
			{
				// The reported position is the target transform's current position, or the stored
				// end point when there is no transform.
				Arriving(it.Seq(), it.Pos());
			}
		}

		bool busy = false;
		foreach (_P2PCurve it in mP2PCurves)
		{
			if (it.GetState() == enumP2PCurveState.P2P_Busy)
			{
				busy = true;
				break;
			}
		}
		// Removing this listener during its own dispatch is handled by the index re-sync in
		// Events.DispatchEvent.
		if (!busy && mbListening)
		{
			Events.msInst.RemoveEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
			mbListening = false;
		}
	}
}
