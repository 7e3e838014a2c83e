/*
 * Single-hit stage that writes the skill id and target list onto one reused CSkillHurtData, then
 * runs SkillHurt.HurtBalance; GetSkillHurtData hands out that data object.
 */
using System.Collections.Generic;

internal class CStageHitOn_Immediate : IOneHit
{
    private ICombineSkill pSkill;
    private Config.SkillConfig mSkillDB;
    private SkillHurt mSkillHurt;
    private CSkillHurtData mobjHurt;

    public CStageHitOn_Immediate(ICombineSkill skill, Config.SkillConfig skillDb)
    {
        pSkill = skill;
        mSkillDB = skillDb;

        mobjHurt = new CSkillHurtData();
        mobjHurt.u_id = skill.GetUID();
        mSkillHurt = new SkillHurt(this, mSkillDB);
    }

    public void EnterStage(Entity attacker, List<Entity> allTargets)
    {
        // These are filled before HurtBalance runs, so the hurt data already holds this hit's
        // targets at that point.
        mobjHurt.skillid = mSkillDB.Id;
        mobjHurt.allTargets = allTargets;
        mSkillHurt.HurtBalance();
    }

    public void Remain()
    {
    }

    public void GetSkillHurtData(out CSkillHurtData hurt)
    {
        hurt = mobjHurt;
    }
}
