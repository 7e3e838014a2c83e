/*
 * Thin wrapper that builds a UniversalCombineSkill and starts its cast at a given position through
 * SetPos.
 */
using UnityEngine;


public class CombineSkill
{
    private ICombineSkill skill;

    public CombineSkill(int skillId, double u_id)
    {
        skill = new UniversalCombineSkill(skillId, u_id);
    }

    public void SetPos(Vector3 pos)
    {
        skill.CaseSkill(pos);
    }
}
