/*
 * One buff instance: the constructor reads the skill record and builds the effects and the timer,
 * Enter binds the buff to an owner and starts ticking, and each timer callback either applies the
 * effects or, once the full duration has passed, removes the buff. All effects share one flag and
 * one _BEOutputValue; ticks fill them, and DoRestore reads them back to undo stat changes. Exit
 * undoes the changes and unregisters the buff from its owner, while Free only stops it.
 */
using UnityEngine;
using static Config;
using System.Collections.Generic;
using System;

public class Buff
{
    //我也不知道怎么提升标志，只能用这种痞子的方法了
    public int skill_level = 1;

    //技能DB
    private SkillConfig mBuffDB;

    //BUFF的ID
    private int mnBuffid;

    //拥有者
    private Entity mOwner;

    //当前BUFF的状态
    private BuffState mBuffState;

    //完整持续时间
    private float mPersistTime;

    //持续效果时间间隔
    private float mIntervalTime;

    private GameObject mBuffEffectGO;

    //BuffEffec向量
    private List<BuffEffect> mBuffEffects;

    private TUnit mTUnit;

    //BUFF专用定时器
    private GameTimerCallBack mTimerCallBack;

    //效果触发次数
    private int mnCallth;

    //下级效果传给上级效果的标志，上级效果可以据此修改 
    private int mnBEOutputFlag;

    //下级效果传给上级效果的值，上级效果可以据此修改
    private _BEOutputValue mBEOutputValue;

    public Buff(int buffid, int skill_level)
    {
        //留下等级数据
        this.skill_level = skill_level;

        mBuffState = BuffState.BS_Idle;
        mnBuffid = buffid;
        try
        {
            mBuffDB = Config.Skill[buffid];
            mBuffEffects = new List<BuffEffect>();
            for (int i = 0; i < mBuffDB.BuffEffectType.Count; i++)
            {
                if (mBuffDB.BuffEffectType[i] > 0)
                {
                    // Only positive effect types are built, each with the value Data + DataAdd ×
                    // level; Data 100 and DataAdd 20 at level 3 give 160.
                    mBuffEffects.Add(BuffEffect.GetBuffEffectPtr(mBuffDB.BuffEffectType[i], mBuffDB.Data[i] + mBuffDB.DataAdd[i] * skill_level));
                }
            }

            mPersistTime = mBuffDB.persisttime * 1f / 1000f;

            // A zero or negative interval makes the interval equal to the whole duration, so the
            // buff ticks once and then expires.
            if (mBuffDB.intervaltime <= 0)
            {
                mIntervalTime = mPersistTime;
            }
            else
            {
                mIntervalTime = mBuffDB.intervaltime * 1f / 1000f;
            }

            mnBEOutputFlag = 0;
            mBEOutputValue = new _BEOutputValue();
            mTimerCallBack = new GameTimerCallBack(OnTimeCallBack);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            Debug.LogError("buffid: " + buffid + " not-existed");
        }

        if (Timer.msInst.GetTimer(out mTUnit))
        {
            mTUnit.Init(mTimerCallBack, 0f, mIntervalTime * 1f);
        }
        else
        {
            Debug.LogError("Buff GetTimer failure.");
        }
    }

    /// <summary>
    /// Finalizer that hands the timer unit back through Die.
    /// </summary>
    ~Buff()
    {
        if (mTUnit != null)
        {
            mTUnit.Die();
            mTUnit = null;
        }
    }

    /// <summary>
    /// 获取技能DB
    /// </summary>
    /// <returns></returns>
    public SkillConfig GetBuffDB()
    {
        return mBuffDB;
    }

    /// <summary>
    /// Resets the counters and the accumulated outputs so a reused buff starts clean, attaches the
    /// visual effect to the owner's Effect anchor when both exist, then restarts the timer.
    /// </summary>
    public void Enter(Entity owner)
    {
        mOwner = owner;
        mnCallth = 0;
        mnBEOutputFlag = 0;
        mBEOutputValue.ReSet();
        if (!string.IsNullOrEmpty(mBuffDB.buffeffect))
        {
            Transform tAnchor = mOwner.GetPointedAnchor("Effect");
            if (tAnchor != null)
            {
                mBuffEffectGO = ResLoad.msInst.LoadEffect(mBuffDB.buffeffect, tAnchor.position, Quaternion.identity);
                if (mBuffEffectGO != null)
                {
                    Utility.msInst.AttachNode(tAnchor, mBuffEffectGO.transform, tAnchor.name, false);
                }
            }
        }
        mBuffState = BuffState.BS_Busy;

        if (mTUnit != null)
        {
            mTUnit.Init(mTimerCallBack, 0, mIntervalTime * 1f);
            mTUnit.Resume();
        }
    }

    /// <summary>
    /// Stops the buff without restoring stats or telling the owner, unlike Exit.
    /// </summary>
    public void Free()
    {
        if (mTUnit != null)
        {
            mTUnit.Pause();
        }
        if (mBuffEffectGO != null)
        {
            GameObject.Destroy(mBuffEffectGO);
        }
        mnCallth = 0;
        mBuffState = BuffState.BS_Idle;
    }

    /// <summary>
    /// Does nothing on an idle buff, so repeated calls undo the stats only once; otherwise it
    /// restores every effect and removes the buff from the owner's state.
    /// </summary>
    public void Exit()
    {
        if (mBuffState != BuffState.BS_Idle)
        {
            if (mTUnit != null)
            {
                mTUnit.Pause();
            }
            if (mBuffEffectGO != null)
            {
                GameObject.Destroy(mBuffEffectGO);
            }
            DoRestore();
            mnCallth = 0;
            mBuffState = BuffState.BS_Idle;
            mOwner._RmBuff(mnBuffid);
        }
    }

    public BuffState GetBuffState()
    {
        return mBuffState;
    }

    /// <summary>
    /// 定时回调
    /// </summary>
    private void OnTimeCallBack()
    {
        // Elapsed time is counted from the first call: with a 3 s duration and a 1 s interval,
        // calls 1 to 3 (times 0, 1 and 2) tick, and call 4 (time 3) removes the buff.
        mnCallth += 1;
        float time = (mnCallth - 1) * mIntervalTime * 1f;
        if (time >= mPersistTime)
        {
            if (mOwner != null)
            {
                mOwner.RemoveBuff(mnBuffid);
            }
            else
            {
                Exit();
            }
        }
        else
        {
            DoTick();
        }
    }

    private void DoTick()
    {
        foreach (BuffEffect be in mBuffEffects)
        {
            if (be != null)
            {
                // A false return from an effect skips the effects after it for this tick.
                if (be.DoTick(mOwner, ref mnBEOutputFlag, mBEOutputValue) == false)
                {
                    break;
                }
            }
            else
            {
                Debug.LogError("BuffEffect is null, buffid = " + mnBuffid);
            }
        }
    }

    private void DoRestore()
    {
        foreach (BuffEffect be in mBuffEffects)
        {
            if (be != null)
            {
                // Restore runs on each effect whatever its DoTick returned.
                be.Restore(mOwner, mnBEOutputFlag, mBEOutputValue);
            }
            else
            {
                Debug.LogError("BuffEffect is null, buffid = " + mnBuffid);
            }
        }
    }
}
