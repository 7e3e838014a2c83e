/*
 * Drives timed callbacks from real time. Timer's Update ticks about every 0.1 seconds, advancing
 * each running TUnit and counting down the one-shot TCallBack entries by the measured elapse. A
 * TUnit fires once when its delay runs out and then every frequent seconds. GetTimer recycles dead
 * units, and callers must Init a unit and then Resume, Immediate or Interval it before it runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class TUnit
{
    enumTimerState menumTimerState;
    GameTimerCallBack mCallBack = null;
    float mfDelay = 0;
    float mfFrequent = 0;
    bool mbFirst;
    float mfAccu = 0;
    
    public TUnit()
    {
        menumTimerState = enumTimerState.GT_Pause;
    }
    public void Init( GameTimerCallBack callback, float delay, float frequent )
    {
        mCallBack = callback;
        mfDelay = delay;
        mfFrequent = frequent;
        mbFirst = true;
        mfAccu = 0;
        menumTimerState = enumTimerState.GT_Pause;
    }
    /// <summary>
    /// Example with delay 1, frequent 2 and ticks of 0.5: the second tick fires the first call and
    /// starts the accumulator at 0.5, and the fifth tick brings it to 2 and fires again. At most
    /// one repeat fires per call, and any excess stays in the accumulator.
    /// </summary>
    public bool Elapse ( float elapse )
    {
        mfDelay -= elapse;
        if ( mfDelay <= 0 )
        {
            if ( mbFirst == true )
            {
                if ( mCallBack != null )
                {
                    mCallBack();
                }
                mbFirst = false;
            }
            
            mfAccu += elapse;
            if ( mfAccu >= mfFrequent )
            {
                mfAccu -= mfFrequent;
                if ( mCallBack != null )
                {
                    mCallBack();
                }
            }
        }
        return true;
    }
    public void Pause()
    {
        menumTimerState = enumTimerState.GT_Pause;
    }    
    public void Resume()
    {
        menumTimerState = enumTimerState.GT_Running;
    }
    public void Immediate()
    {
        menumTimerState = enumTimerState.GT_Running;
        mbFirst = false;
        // Setting the accumulator to a full period makes the first tick after the delay fire at
        // once.
        mfAccu = mfFrequent;
    }
    public void Interval()
    {
        menumTimerState = enumTimerState.GT_Running;
        mfAccu = 0;
    }
    public void Die()
    {
        menumTimerState = enumTimerState.GT_Death;
        // Dead units are recycled by GetTimer.
        mCallBack = null;        
    }
    
    public enumTimerState GetTimerState()
    {
        return menumTimerState;
    }
}

public class TCallBack
{
    public GameTimerCallBack mCB = null;
    public float mfDelay = 0;
    public TCallBack( GameTimerCallBack callback, float delay )
    {
        mCB = callback;
        mfDelay = delay;
    }  
}

public class Timer : MonoBehaviour 
{
    public static Timer msInst;
    /// <summary>
    /// These are static, so every Timer instance shares them.
    /// </summary>
    static float mfRate = 0.1f;
	static float mfLast = 0;
    static float mfCurr = 0;
    
    List<TUnit> mTimers;
    List<TCallBack> mCallBacks;
    
    void Awake()
    {
        msInst = this;
        mTimers = new List<TUnit>();
		mCallBacks = new List<TCallBack>();
        SDK.Lua.delegate_clear_list.Add(Clear);
    }
    
    public int Clear() 
    {
        if (mTimers != null)
        {
            mTimers.Clear();
        }
        if (mCallBacks != null)
        {
            mCallBacks.Clear();
        }
        return 0;
    }
    void Start () 
    {
	    mfLast = Time.realtimeSinceStartup;
	}
	
	public void DealTick(float cha)
    {
        mfLast += cha;
    }
	
	void Update () 
	{
        // While time is frozen nothing ticks and mfLast stays put, so the first tick afterwards
        // includes the frozen span unless DealTick moves mfLast forward.
        if (Time.timeScale <= 0.0001f)
        {
            return;
        }
		mfCurr = Time.realtimeSinceStartup;
		if ( mfCurr - mfLast >= mfRate )
		{
			// The elapse is unscaled real time.
			float elapse = mfCurr - mfLast;
			
			for ( int i = 0; i < mTimers.Count; ++i )
			{
                if (mTimers[i].GetTimerState() == enumTimerState.GT_Running)
                {
                    mTimers[i].Elapse(elapse);
				}
			
			}

		    {
		        int i = 0;
		        for (int i1 = 0; i1 < mCallBacks.Count; ++i1)
		        {
		            i = i1;
		            mCallBacks[i1].mfDelay -= elapse; 
		            if ( mCallBacks[i1].mfDelay <= 0 )
		            {
		                GameTimerCallBack cb = mCallBacks[i1].mCB;
		                mCallBacks.RemoveAt(i1);
		                // Stepping back one index revisits the slot the removal just shifted into.
		                // For example, removing index 2 makes the loop check the new index 2 next.
		                i1 = i-1;
		                
		                // The callback runs after its entry is removed, so it can register itself
		                // again through CallBack. An entry added during this loop is reached in
		                // the same pass and has this elapse subtracted.
		                if ( cb != null )
		                {
		                    cb();
		                }
		            }
		        }
		    }
            mfLast = mfCurr;
        }
	}
    
    /// <summary>
    /// Always returns true. A reused unit stays in the death state until Init is called on it.
    /// </summary>
    public bool GetTimer(out TUnit unit)
    {
        for (int i = 0; i < mTimers.Count; ++i)
        {
            TUnit tun = mTimers[i];
            if (tun.GetTimerState() == enumTimerState.GT_Death)
            {
                unit = tun;
                return true;
            }
        }
        unit = new TUnit();
        mTimers.Add(unit);
        return true;
    }
    
    public void CallBack ( GameTimerCallBack callback, float delay )
    {
        mCallBacks.Add( new TCallBack ( callback, delay ) );
    }
    public void RmCallBack ( GameTimerCallBack callback )
    {
        // Removes only the first matching entry.
        for ( int i = 0; i < mCallBacks.Count; ++i )
        {
            if ( mCallBacks[i].mCB == callback )
            {
                mCallBacks.RemoveAt ( i );
                break;
            }
        }
    }
}
