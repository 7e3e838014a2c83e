using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs one configured skill through a chain of stage objects. The constructor loads the skill's
/// config and picks an attack stage by its Process value. CastSkill marks the skill busy and enters
/// the cast stage, while Prepare, Attack and Hit forward to the attack and hit stages. Remain and
/// AbortSkill return the skill to idle through a Timer callback. A GE_HurtInvalid event can set
/// isInvalid to false; the next Prepare, Attack or Hit call then returns false and sets it back to
/// true.
/// </summary>
public class UniversalSkill : ISkill
{
	enumSkillState menumSkillState;

	Config.SkillConfig mSkillDB;

	ICastSkillStage pCastSkillStage;
	IAttackStage pAttackStage;
	IOneHit pIOneHit;

    bool isInvalid = true;

	//construct
	public UniversalSkill(int skillid)
	{
        // The listener is added before the config lookup, so even a skill with an unknown id is
        // subscribed.
        Events.msInst.AddEventListener(enumGameEvent.GE_HurtInvalid, SkillCanInvalid);
		try
		{
			mSkillDB = Config.Skill[skillid];
		}
		catch (System.Exception ex)
		{
			Debug.LogError(ex.ToString());
			Debug.LogError("skillid: " + skillid + " not-existed");
		}
		menumSkillState = enumSkillState.ST_Idle;

		// The cast and hit stages are built even when mSkillDB is null. Only the attack stage is
		// left unset, for a null config or an unlisted Process value.
		pCastSkillStage = new StageCastSkill(this, mSkillDB);
		if(mSkillDB == null)
		{
			Debug.LogError("Null Skill" + skillid);
		}
		else if(mSkillDB.Process == 1 || mSkillDB.Process == 3)
		{
			// Processes 1 and 3 share the immediate stage, 2 uses the throw-out stage, and 4 uses
			// the area stage.
			pAttackStage = new StageAttack_Immediate(this, mSkillDB);
		}
		else if(mSkillDB.Process == 2)
		{
			pAttackStage = new StageAttack_ThrowOut(this,mSkillDB);
        }
        else if (mSkillDB.Process == 4)
        {
            pAttackStage = new StageAttack_AreaSkill(this, mSkillDB);
        }
        else
        {
			Debug.LogError("Unknown Skill Process" + skillid);
		}

		pIOneHit = new StageHitOn_Immediate(this, mSkillDB);
	}

	//destroy
	~UniversalSkill()
	{
		pCastSkillStage = null;
		pAttackStage = null;
		pIOneHit = null;
        Events.msInst.RemoveEventListener(enumGameEvent.GE_HurtInvalid, SkillCanInvalid);
    }

    public int GetSkillId()
    {
        return mSkillDB.Id;
    }
	//get skill cool down time
	public float CD()
	{
		return mSkillDB.Cd;
	}

	//get skill state
	public enumSkillState GetSkillState()
	{
		return menumSkillState;
	}

	//get skill stage
	//1. cast skill
	public ICastSkillStage GetCastSkillStagePtr()
	{
		return pCastSkillStage;
	}

	//cast skill (no selactor)
	public bool CastSkill(Entity attacker)
	{
		menumSkillState = enumSkillState.ST_Busy;

		pCastSkillStage.SetSeler(null);
		pCastSkillStage.EnterStage(attacker);

		return true;
	}

	//cast skill (with selactor)
	public bool CastSkill(Entity attacker, Entity selactor)
	{
		menumSkillState = enumSkillState.ST_Busy;

		pCastSkillStage.SetSeler(selactor);
		pCastSkillStage.EnterStage(attacker);

		// The popup text is shown only on this overload, and only when SkillAttack is not 1.
		if (mSkillDB.SkillAttack != 1)
		{
			attacker.PopInfo(Utility.msInst.UIKey2Str(mSkillDB.TID), 0);
		}
		return true;
	}


	//2. prepare
	public bool Prepare(Entity attacker, Entity selactor, Vector3 selpos)
	{
        if (!isInvalid)
        {
            isInvalid = true;
            return false;
        }
		Attack(attacker, selactor, selpos);

		return true;
	}

	//3. attack (can on attacker)
	public bool Attack(Entity attacker, Entity selactor, Vector3 selpos)
	{
        if (!isInvalid)
        {
            isInvalid = true;
            return false;
        }
        pAttackStage.EnterStage(attacker, selactor, selpos);

		AudioType mAT = new AudioType();
		// target carries the skill id as a boxed int.
		mAT.target = GetSkillId();
		mAT.attacker = attacker;

		Events.msInst.DispatchEvent(enumGameEvent.GE_Audio, mAT);

		return true;
	}

	//4. hit (can on hittee)
	public bool Hit(Entity attacker, List<Entity> allTargets)
	{
        if (!isInvalid)
        {
            isInvalid = true;
            return false;
        }
        pIOneHit.EnterStage(attacker, allTargets);

		if(!string.IsNullOrEmpty(mSkillDB.ShakeType))
		{
			Scene.msInst.Shake(mSkillDB.ShakeType);
		}
		return true;
	}

	//5. remain (all can do something)
	public bool Remain(Entity attacker, List<Entity> allTargets)
	{
        // FreeSkill runs through Timer.CallBack with 6 as its second argument. Until it runs,
        // GetSkillState keeps returning ST_Busy.
        Timer.msInst.CallBack(FreeSkill, 6);

		return true;
	}

	//give up skill
	public void AbortSkill()
	{
		Timer.msInst.CallBack(FreeSkill, 6);
	}

	//free skill from busy
	void FreeSkill()
	{
		menumSkillState = enumSkillState.ST_Idle;
	}

    void SkillCanInvalid(object obj)
    {
        // obj must be a boxed bool. A false value blocks only the next stage call.
        isInvalid = (bool)obj;
    }
}
