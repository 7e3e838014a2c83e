/*
 * Builds and caches the list of entities a buff applies to, from the TargetBase and TargetDesc
 * fields of the buff's SkillConfig. The constructor records the caster and its position, checks
 * for a caster where the config needs one, and starts a timer. The timer's callback clears the
 * cached flag and fetches again. Between callbacks, FetchBuffTargets returns the cached list
 * without rebuilding it.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffTarget
{
    private Buff mOwner;
    private Entity mSelactor;
    private Vector3 mSelpos;
    /// <summary>
    /// One list is reused for every fetch, and callers get this same instance, so a later fetch
    /// clears and refills what they hold.
    /// </summary>
    private List<Entity> mAllTargets = new List<Entity>();
    /// <summary>
    /// True once the list has been built; while it is set, FetchBuffTargets returns mAllTargets as
    /// it is.
    /// </summary>
    private bool mbFetched;

    private TUnit mTUnit;
    private GameTimerCallBack mTimerCallBack;

    public BuffTarget(Entity seler, Buff buff)
    {
        mSelactor = seler;
        if (mSelactor != null)
        {
            mSelpos = mSelactor.GetPosition();
        }
        mOwner = buff;
        mbFetched = false;

        CheckSels();

        mTimerCallBack = OnTimeCallBack;
        // If no timer unit is available the error is only logged, and later calls keep returning
        // the first list built.
        if (Timer.msInst.GetTimer(out mTUnit))
        {
            mTUnit.Init(mTimerCallBack, 0.5f, 1);
            mTUnit.Resume();
        }
        else
        {
            Debug.LogError("BuffTarget GetTimer failure.");
        }
    }

    private void CheckSels()
    {
        Config.SkillConfig skillDB = mOwner.GetBuffDB();
        // With TargetBase 1 no caster check is made; for every other value a null caster only logs
        // an error, and construction goes on.
        if (skillDB.TargetBase == 1)
        {
        }
        else
        {
            if (null == mSelactor)
            {
                Debug.LogError("Warning-Target-Actor Null");
            }
        }
    }

    private void OnTimeCallBack()
    {
        mbFetched = false;
        FetchBuffTargets();
    }

    public List<Entity> FetchBuffTargets()
    {
        Config.SkillConfig skillDB = mOwner.GetBuffDB();
        // With a null config the rebuild is skipped and mbFetched stays false, so the current list
        // is returned unchanged.
        if (null != skillDB && !mbFetched)
        {
            mAllTargets.Clear();
            if (skillDB.TargetBase == 1)
            {
                if (skillDB.TargetDesc == 1)
                {
                    // Adds the caster to the list, which is cleared at the start of each fetch.
                    mAllTargets.Add(mSelactor);
                }
                else if (skillDB.TargetDesc == 2)
                {
                    if (skillDB.TargetType == 1)
                    {
                    }
                    else if (skillDB.TargetType == 2)
                    {
                    }
                    else if (skillDB.TargetType == 3)
                    {
                    }
                    else if (skillDB.TargetType == 4)
                    {
                    }
                    else if (skillDB.TargetType == 5)
                    {
                    }
                }
                else if (skillDB.TargetDesc == 3)
                {
                }
                else if (skillDB.TargetDesc == 4)
                {
                }
            }
            else if (skillDB.TargetBase == 2)
            {
                if (skillDB.TargetDesc == 1)
                {
                    // With TargetBase 2 and TargetDesc 1 the caster alone is the target, as it is
                    // for TargetBase 1.
                    mAllTargets.Add(mSelactor);
                }
                else if (skillDB.TargetDesc == 2)
                {
                }
                else if (skillDB.TargetDesc == 3)
                {
                }
                else if (skillDB.TargetDesc == 4)
                {
                }
            }
            else if (skillDB.TargetBase == 3)
            {
                if (skillDB.TargetDesc == 1)
                {
                }
                else if (skillDB.TargetDesc == 2)
                {
                }
                else if (skillDB.TargetDesc == 3)
                {
                }
                else if (skillDB.TargetDesc == 4)
                {
                }
            }
            else
            {
            }

            // Set even when no branch added anything, so an empty result stays cached until the
            // next timer callback.
            mbFetched = true;
        }

        return mAllTargets;
    }

}
