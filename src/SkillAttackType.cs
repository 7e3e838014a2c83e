/// <summary>
/// Passive skill kinds of Config._Skill.SkillAttack.
/// </summary>
public enum SkillAttackType
{
    SAT_HuShen = 1,
    SAT_FaShuFanTan,
}

/// <summary>
/// The condition a passive skill needs, in Config._Skill.TypeParam[0].
/// </summary>
public enum Passive_Skill_Need
{
    PS_ZiCanZhi = 1,
    PS_BeiJi,
}
