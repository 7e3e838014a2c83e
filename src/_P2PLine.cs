/*
 * Moves thrown objects in a straight line at constant speed toward a fixed point or a moving
 * target. _P2PLine steps one object per frame and snaps it onto the target once it is close
 * enough. ThrowOut_P2PLine pools these lines, starts one per EnterStage and updates the busy ones
 * on each GE_Update event. It forwards each arrival's sequence number and position to the last
 * thrower, and drops its GE_Update listener while nothing is in flight.
 */
using UnityEngine;


public class _P2PLine
{
	enumP2PLineState menumState;

	enumThrowOutFixType mFixType;

	float mfSpeed;

	Vector3 mBegPos;
	Vector3 mEndPos;

	Entity mTarget;
	Transform mTargetTrans;
	GameObject mThrowee;
	Transform mThroweeTrans;

	int mnSeq;

	public _P2PLine()
	{
		menumState = enumP2PLineState.P2P_Idle;
	}

	public void Init(enumThrowOutFixType fixtype, float fspeed, Vector3 beg, Vector3 end, Entity target, GameObject throwee, int seq)
	{
		menumState = enumP2PLineState.P2P_Busy;

		mFixType = fixtype;
		mfSpeed = fspeed;
		mBegPos = beg;
		mEndPos = end;

		mTarget = target;
		mTargetTrans = null;
		if (mTarget != null )
		{
			if (mTarget.GetEntityType() == EntityType.ET_Building)
			{
				// A building is aimed at its child node named Hit1, and any other entity at its
				// own transform.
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

		// No flight time is computed: each frame simply moves the throwee by speed times delta
		// time.
		mThroweeTrans.position = mBegPos;
	}

	public enumP2PLineState GetState()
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

	public bool Update()
	{
		if (menumState == enumP2PLineState.P2P_Busy)
		{
			Vector3 targetpos = Vector3.zero;
			if (mFixType == enumThrowOutFixType.TOFT_FixActor)
			{
				if (mTargetTrans != null)
				{
					targetpos = mTargetTrans.position;
					// The live position is stored so that Pos() and later frames keep the last
					// seen point if the target transform goes away.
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
				Vector3 curpos = mThroweeTrans.position;

				Vector3 m = targetpos - curpos;
				float distance = m.sqrMagnitude;
				float od = Time.deltaTime * mfSpeed;

				// Squared distances are compared, so the snap radius is sqrt(10) steps. For
				// example, at speed 20 and delta time 0.02, od is 0.4 and the object snaps once it
				// is within about 1.26 units.
				if ( distance <= od*od*10)
				{
					mThroweeTrans.position = targetpos;
					menumState = enumP2PLineState.P2P_Idle;
					return true;
				}
				else
				{
					m.Normalize();

					// The step runs along the unit direction to this frame's target position, so a
					// moving target bends the path frame by frame.
					Vector3 off = m * od;

					Vector3 newpos = curpos + off;

					mThroweeTrans.position = newpos;
					mThroweeTrans.rotation = Quaternion.LookRotation(m);
				}

			}
			else
			{
				// Without a throwee transform, the line ends at once and still counts as an
				// arrival.
				menumState = enumP2PLineState.P2P_Idle;
				return true;
			}

		}

		return false;
	}


}

public class ThrowOut_P2PLine : IThrowOutTrace
{
	enumThrowOutFixType menumThrowOutFixType;
	float mfFlySpeed;

	IThrower mThrower;

	System.Collections.Generic.List<_P2PLine> mP2PLines;

	GameEventCallBack mGameEventCallBack;
	bool mbListening;

	public ThrowOut_P2PLine(enumThrowOutFixType fixtype, float speed)
	{
		menumThrowOutFixType = fixtype;
		mfFlySpeed = speed;
		mP2PLines = new System.Collections.Generic.List<_P2PLine>();

		// Listens for the per-frame event only while lines are in flight; the listener is removed
		// once all lines are idle and added again on the next launch.
		mGameEventCallBack = new GameEventCallBack(Update);
		Events.msInst.AddEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
		mbListening = true;
	}
	~ThrowOut_P2PLine()
	{
		Events.msInst.RemoveEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
	}

	_P2PLine GetIdleLine()
	{
		_P2PLine curve = null;

		// Idle lines are reused before a new one is created, so the pool only grows to the peak
		// number of lines in flight.
		foreach (_P2PLine it in mP2PLines)
		{
			if (it.GetState() == enumP2PLineState.P2P_Idle)
			{
				curve = it;
				break;
			}
		}

		if (curve == null)
		{
			curve = new _P2PLine();
			mP2PLines.Add(curve);
		}

		return curve;
	}

	//起飞
	public void EnterStage(IThrower thrower, Vector3 begin, Vector3 end, Entity target, GameObject throwee, int seq)
	{
		_P2PLine line = GetIdleLine();

		line.Init(menumThrowOutFixType, mfFlySpeed, begin, end, target, throwee, seq);
		// Only the last thrower is kept, and every later arrival goes to it.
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
		if(mThrower != null)
		{
			mThrower.Arriving(seq, pos);
		}
	}

	void Update(object sender)
	{
		// The loop reads Count on each pass, so a line added by an Arriving callback during this
		// frame is visited in the same pass.
		for(int i=0; i<mP2PLines.Count; ++i)
		{
			if (mP2PLines[i].GetState() == enumP2PLineState.P2P_Busy
				&& mP2PLines[i].Update() )
			{
				Arriving(mP2PLines[i].Seq(), mP2PLines[i].Pos());
			}
		}

		bool busy = false;
		foreach (_P2PLine it in mP2PLines)
		{
			if (it.GetState() == enumP2PLineState.P2P_Busy)
			{
				busy = true;
				break;
			}
		}
		// The listener is dropped once every line is idle. EnterStage adds it again on the next
		// launch.
		if (!busy && mbListening)
		{
			Events.msInst.RemoveEventListener(enumGameEvent.GE_Update, mGameEventCallBack);
			mbListening = false;
		}
	}
}
