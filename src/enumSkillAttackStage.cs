public enum enumSkillAttackStage
{
    /// <summary>
    /// No member has the value 0, so a default-initialised field matches neither stage.
    /// </summary>
    SAS_Immediate = 1,  // 立即形式
    SAS_ThrowOut  = 2,  // 投射形式
}
