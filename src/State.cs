/*
 * Keeps a stack of active game states and calls the listeners registered for each state on entry
 * and exit. SetGameState unwinds the stack from the first state that conflicts with the new one,
 * pushes the new state and fires its Enter callbacks. ExitState and PopState unwind from a given
 * state and re-enter whichever state is then on top. SetGameState always dispatches GE_StateChg
 * after updating the current state, and ExitState does so when a state remains.
 */
using UnityEngine;
using System.Collections.Generic;

public class State : MonoBehaviour 
{
	public static State msInst = null;
	private List<GameStateCallBack> [] mGameStateListeners;
	private enumGameState mCurGameState;
	/// <summary>
	/// Each row is an incoming state and each column a stacked one. A positive entry makes
	/// SetGameState exit that stacked state and everything above it. With this table each state
	/// conflicts with every other state and not with itself.
	/// </summary>
	private int [,] mMutex = 	{ 	 	{ 0, 2, 2, 2, 2, 2, 2, 2 },
										{ 2, 0, 2, 2, 2, 2, 2, 2 },
										{ 2, 2, 0, 2, 2, 2, 2, 2 },
										{ 2, 2, 2, 0, 2, 2, 2, 2 },
										{ 2, 2, 2, 2, 0, 2, 2, 2 },
										{ 2, 2, 2, 2, 2, 0, 2, 2 },
										{ 2, 2, 2, 2, 2, 2, 0, 2 },
										{ 2, 2, 2, 2, 2, 2, 2, 0 }  };
	private List<enumGameState> mStateList = new List<enumGameState>();
    
	void Awake () 
	{
		msInst = this;
		// Sized to match the 8 rows of mMutex, since listener lookups and table lookups index by
		// the state's integer value.
		mGameStateListeners = new List<GameStateCallBack>[8];
		for (int i = 0; i < mGameStateListeners.Length; i++)
		{
			mGameStateListeners[i] = new List<GameStateCallBack>();
		}
	}
	
	public void AddStateListener ( enumGameState InState, GameStateCallBack InCallBack )
	{
		mGameStateListeners[(int)InState].Add ( InCallBack );
	}
	public void RemoveStateListener ( enumGameState InState, GameStateCallBack InCallBack )
	{
		mGameStateListeners[(int)InState].Remove ( InCallBack );		
	}
	
	public void SetGameState (enumGameState gs)
	{
		List<GameStateCallBack> cbs = null;
		GameStateCallBack cb = null;

		int i = 0; 
		for (; i < mStateList.Count; ++i)
		{
			enumGameState mystate = mStateList[i];
			// Example: with the stack [A] and gs B the entry is positive, so A's Exit callbacks
			// run and the stack becomes [B]. With gs A the entry is 0, nothing exits, and A's
			// Enter callbacks run again without a duplicate push.
			if (mMutex [(int)gs, (int)mystate ] > 0 )
			{
				// Exit callbacks run from the top of the stack down to the conflicting state.
				for (int j = mStateList.Count-1; j >= i; --j)
				{
					enumGameState enterstate = mStateList[j];
					cbs = mGameStateListeners[(int)enterstate];
					for ( int k = 0; k < cbs.Count; ++k )
					{
						cb = cbs[k];
						cb ( enumGameStatePhase.Exit, enterstate );
					}
                    Debug.LogWarning("Exit state: " + enterstate);
				}
				break;
			}
		}
		
		if ( i < mStateList.Count )
		{
			mStateList.RemoveRange ( i, mStateList.Count - i );
		}
		
		if ( false == mStateList.Contains ( gs ) )
		{
			mStateList.Add( gs );
		}
		
		cbs = mGameStateListeners[(int)gs];
		for ( int i1 = 0; i1 < cbs.Count; ++i1 )
		{
			cb = cbs[i1];
			cb ( enumGameStatePhase.Enter, gs );
		}
		// GE_ClearEffect carries the state being left, because it is sent before mCurGameState is
		// overwritten.
		Events.msInst.DispatchEvent ( enumGameEvent.GE_ClearEffect, mCurGameState );
        mCurGameState = gs;

        Events.msInst.DispatchEvent(enumGameEvent.GE_StateChg, this);

        if (Game.msInst.gameObject.GetComponent<GlobleParam>() == null)
        {
            Game.msInst.gameObject.AddComponent<GlobleParam>();
        }

        Debug.LogWarning("Enter state: " + gs);
	}
	
	private void ExitState ( enumGameState st )
	{
		List<GameStateCallBack> cbs = null;
		GameStateCallBack cb = null;
		
		int i = 0;
		for (; i < mStateList.Count; ++i)
		{
			if ( mStateList[i] == st )
			{
				for (int j = mStateList.Count-1; j >= i; --j)
				{
					enumGameState enterstate = mStateList[j];
					cbs = mGameStateListeners[(int)enterstate];
					for ( int k = 0; k < cbs.Count; ++k )
					{
						cb = cbs[k];
						cb ( enumGameStatePhase.Exit, enterstate );
					}
                    Debug.LogWarning("Exit state: " + enterstate);
				}
				break;
			}
		}
		
		if ( i < mStateList.Count )
		{
			mStateList.RemoveRange ( i, mStateList.Count - i );
		}

		// If the stack ends up empty, mCurGameState keeps the exited value and no event is sent.
		if (mStateList.Count > 0 )
		{
			mCurGameState = mStateList[mStateList.Count-1];
			cbs = mGameStateListeners[(int)mCurGameState];
			for ( i = 0; i < cbs.Count; ++i )
			{
				cb = cbs[i];
				cb ( enumGameStatePhase.Enter, mCurGameState );
			}
			
			Events.msInst.DispatchEvent ( enumGameEvent.GE_StateChg, this );
            Debug.LogWarning("Enter state: " + mCurGameState);
		}
	}
    public void PopState()
    {
        // The bottom state is never popped; with one state or none, this logs an error instead.
        if (mStateList.Count > 1)
        {
            ExitState(mStateList[mStateList.Count - 1]);
        }
        else
        {
            Debug.LogError("Current state number is: " + mStateList.Count);
        }

    }

	public bool Contains ( enumGameState st )
	{
		return mStateList.Contains ( st );
	}
	
	public enumGameState GetGameState()
	{
		return mCurGameState;
	}
	
	public bool IsFightState()
	{
		if (mCurGameState == enumGameState.GS_AHome ||
			mCurGameState == enumGameState.GS_PVE ||
			mCurGameState == enumGameState.GS_PVP)
		{
			return true;
		}
		return false;
	}
}
