/*
 * Finds skill targets around a point from the skill config. TargetDesc 2 searches a circle and 7
 * searches the whole scene, both for the EC_Buddy camp. Any other value yields an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

internal class StageCCastSkill : ICCastSkillStage
{
    private ICombineSkill pSkill;
    private Config.SkillConfig mSkillDB;
    private List<Entity> mAllTargets = new List<Entity>();

    public StageCCastSkill(ICombineSkill skill, Config.SkillConfig skillDb)
    {
        pSkill = skill;
        mSkillDB = skillDb;
    }

    public bool SetSeler(Entity selActor)
    {
        return false;
    }

    public List<Entity> FetchSkillTargets(Vector3 pos)
    {
        mAllTargets.Clear();
        if (null != mSkillDB)
        {
            if (mSkillDB.TargetDesc == 2)
            {
                // DescParam[0] is in thousandths of a grid: 1500 with a GridSize of 2 gives a
                // radius of 3.
                float rg = mSkillDB.DescParam[0] / 1000f * Scene.GridSize;
                // A MaxCount of 0 is treated as a cap of 100000.
                int maxCount = mSkillDB.MaxCount == 0 ? 100000 : mSkillDB.MaxCount;
                mAllTargets.AddRange(Scene.msInst.SearchCycle(EntityCamp.EC_Buddy, mSkillDB.Stand, mSkillDB.TargetType, pos, rg, maxCount));
            }
            else if (7 == mSkillDB.TargetDesc)
            {
                mAllTargets.AddRange(Scene.msInst.SearchAll(EntityCamp.EC_Buddy, mSkillDB.Stand, mSkillDB.TargetType));
            }
        }

        return mAllTargets;
    }
}
