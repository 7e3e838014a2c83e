/*
 * Combined skill that loads its config from Config.Skill by id and wires three stages to itself.
 * CaseSkill starts the attack stage with no caster. That stage calls back Hit with a position,
 * which fetches targets through the cast stage and passes them to the one-hit stage. PrePare and
 * Attack do no work and return 0 and true.
 */
using UnityEngine;

public class UniversalCombineSkill : ICombineSkill
{
    private Config.SkillConfig mSkillDb;
    private ICCastSkillStage pCastSkillStage;
    private ICAttackStage pAttackStage;
    private IOneHit pOneHit;

    private double u_id;

    public UniversalCombineSkill(int skillId, double u_id)
    {
        this.u_id = u_id;
        mSkillDb = Config.Skill[skillId];

        pCastSkillStage = new StageCCastSkill(this, mSkillDb);
        pAttackStage = new StageCAttack_Immediate(this, mSkillDb);
        pOneHit = new CStageHitOn_Immediate(this, mSkillDb);
    }

    public double GetUID()
    {
        return u_id;
    }

    public int GetSkillId()
    {
        return mSkillDb.Id;
    }

    public bool CaseSkill(Vector3 pos)
    {
        pAttackStage.EnterStage(null, pos);
        return true;
    }

    public int PrePare(Entity selActor, Vector3 selPos)
    {
        return 0;
    }

    public bool Attack(Entity selActor, Vector3 selPos)
    {
        return true;
    }

    public bool Hit(Vector3 pos)
    {
        Hit(pCastSkillStage.FetchSkillTargets(pos));
        return true;
    }

    public bool Hit(System.Collections.Generic.List<Entity> allTargets)
    {
        pOneHit.EnterStage(null, allTargets);
        return true;
    }
}
