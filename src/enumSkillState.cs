public enum enumSkillState
{
    /// <summary>
    /// The default value of 0 is ST_Idle, so an unset skill state reads as idle.
    /// </summary>
    ST_Idle,            // 空闲
    ST_Busy             // 忙碌
}
