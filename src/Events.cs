using UnityEngine;
using System.Collections;

public class Events : MonoBehaviour
{
	public static Events msInst = null;
	
	//Array
	ArrayList[] mGameEventListeners;
	
	void Awake()
	{
		msInst = this;

		// Holds 33 listener lists indexed by enumGameEvent, so every event value must be below 33.
		mGameEventListeners = new ArrayList[33];

		for (int i = 0; i < mGameEventListeners.Length; ++i)
		{
			mGameEventListeners[i] = new ArrayList();
		}

        SDK.Lua.delegate_clear_list.Add(Clear);
	}
	

    public int Clear()
    {
        // A reload clears again through the list the old instance registered in.
        if (mGameEventListeners == null)
        {
            return 0;
        }
        for (int i = 0; i < mGameEventListeners.Length; ++i)
        {
            mGameEventListeners[i].Clear();
        }

        // After Clear the table is null, so add, remove and dispatch all become silent no-ops
        // until Awake runs again.
        mGameEventListeners = null;
        return 0;
    }


	//Add Listener
	public void AddEventListener(enumGameEvent InEvt, GameEventCallBack InCallBack)
	{
		if (mGameEventListeners != null )
		{
			if (!mGameEventListeners[(int)InEvt].Contains(InCallBack))//这个判断很重要，防止多次Add
			{
				mGameEventListeners[(int)InEvt].Add(InCallBack);
			}
			else
			{
				Debug.LogWarning("Repeat AddEventListener: " + InEvt.ToString());
			}
		}
		
	}
	
	//Remove Listener
	public void RemoveEventListener(enumGameEvent InEvt, GameEventCallBack InCallBack)
	{
		if (mGameEventListeners != null && mGameEventListeners[(int)InEvt].Contains(InCallBack))
		{
			mGameEventListeners[(int)InEvt].Remove(InCallBack);
		}
	}
	
	//Dispatch Event
	public void DispatchEvent(enumGameEvent InEvt,object param)
	{
		if (mGameEventListeners != null )
		{
			ArrayList tList = mGameEventListeners[(int)InEvt];

			// Uses an index loop so listeners added during dispatch are still called. The index is
			// re-synced after each call so listeners removed during dispatch do not cause skips.
			for(int i=0; i<tList.Count; ++i)
			{
				GameEventCallBack tcb = (tList[i] as GameEventCallBack);
				tcb(param);
				int tIdx = tList.IndexOf(tcb);
				i = tIdx >= 0 ? tIdx : i - 1;
			}
		}
	}

	
}
