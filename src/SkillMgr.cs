/*
 * Singleton pool of ISkill objects keyed by skill id. GetSkillPtr reuses the first skill in the
 * ST_Idle state, or else creates a new UniversalSkill and adds it to the pool. Clear, registered
 * with the Lua clear list, empties all pools.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillMgr : MonoBehaviour
{
    public static SkillMgr msInst = null;
    #region 全局变量
    private Dictionary<int, List<ISkill>> mSkillid2Skillpool;
    #endregion

    #region 生命周期
    void Awake()
    {
        msInst = this;
        this.mSkillid2Skillpool = new Dictionary<int, List<ISkill>>();
        this.InitAllSkill();

        SDK.Lua.delegate_clear_list.Add(new SDK.Lua.DelegateClear(Clear));
    }

    public int Clear()
    {
        if (null != this.mSkillid2Skillpool)
        {
            this.mSkillid2Skillpool.Clear();
        }
        return 0;
    }
    #endregion

    #region 公共接口

    private void InitAllSkill()
    {

    }

    public ISkill GetSkillPtr(int skillid)
    {
        List<ISkill> skills;
        if (!this.mSkillid2Skillpool.TryGetValue(skillid, out skills))
        {
            this.mSkillid2Skillpool[skillid] = new List<ISkill>();
            skills = this.mSkillid2Skillpool[skillid];
        }
        foreach (ISkill skill in skills)
        {
            // Pools grow until Clear runs. A skill handed out is reused only after it returns to
            // ST_Idle, so with two busy skills a third request adds a third.
            if (enumSkillState.ST_Idle == skill.GetSkillState())
            {
                return skill;
            }
        }

        ISkill newskill = new UniversalSkill(skillid);
        skills.Add(newskill);
        return newskill;
    }
    #endregion

    private void OnWarFinish(enumGameStatePhase gamestatephase, enumGameState gamestate)
    {
        if (gamestatephase == enumGameStatePhase.Exit)
        {
            this.mSkillid2Skillpool.Clear();
        }
    }

}
