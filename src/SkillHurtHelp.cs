/*
 * Wraps the SDK script calls g_calc_hurt and g_calc_heal for one skill. Each call passes the
 * attacker's GID (0 when the hurt data had no attacker), the target's GID and the skill id.
 */
using System;

/// <summary>
/// 为Lua服务的C#与C#进行交互的类,功能是对伤害数值进行封装,使得Lua在计算时与C#进行联系
/// </summary>
public class SkillHurtHelp
{
    private Property mProperty;
    private Config.SkillConfig mSkillDb;
    private int mSkillId;

    public SkillHurtHelp(CSkillHurtData hurtData, int id)
    {
        this.mSkillId = id;
        if (null != hurtData.attacker)
        {
            this.mProperty = hurtData.attacker.GetProperty();
        }
    }

    public int Hurt(Entity target)
    {
        object ret = SDKMain.msInst.Call("g_calc_hurt", (uint)(null == this.mProperty ? 0 : this.mProperty.mnGID), target.GetProperty().mnGID, this.mSkillId);
        // A null result gives 0; any other result goes through Convert.ToInt32, which throws on
        // values it cannot convert.
        if (null != ret)
        {
            return Convert.ToInt32(ret);
        }
        return 0;
    }

    public int Heal(Entity target)
    {
        object ret = SDKMain.msInst.Call("g_calc_heal", (uint)(null == this.mProperty ? 0 : this.mProperty.mnGID), target.GetProperty().mnGID, this.mSkillId);
        if (null != ret)
        {
            return Convert.ToInt32(ret);
        }
        return 0;
    }
}
