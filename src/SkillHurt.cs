/*
 * CSkillHurtData carries one skill hit's attacker, skill id, u_id and target list. SkillHurt reads
 * this data from an IOneHit and reports each non-null target to the script function g_skill_cast.
 */
using System.Collections.Generic;

public class CSkillHurtData
{ 
    public Entity attacker;
    public int skillid;
    public double u_id;
    public List<Entity> allTargets;
}

public class SkillHurt 
{
    private IOneHit mOnehit;
    public SkillHurt(IOneHit onehit, Config.SkillConfig s)
    {
        this.mOnehit = onehit;
    }

    public void HurtBalance()
    {
        CSkillHurtData skillData = null;
        this.mOnehit.GetSkillHurtData(out skillData);
        if (null != skillData && null != skillData.allTargets)
        {
            double u_id = skillData.u_id;
            Entity attacker = skillData.attacker;
            int i = 0;
            foreach (Entity target in skillData.allTargets)
            {
                if (null != target)
                {
                    // i counts only non-null targets, so the first valid target is sent as 1; a
                    // null attacker is sent as GID 0.
                    ++i;
                    SDKMain.msInst.Call("g_skill_cast", u_id, (uint)(null == attacker ? 0 : attacker.GetProperty().mnGID), target.GetProperty().mnGID, skillData.skillid, i);
                }
            }
        }
    }
}
