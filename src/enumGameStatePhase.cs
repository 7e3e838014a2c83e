public enum enumGameStatePhase  // 状态阶段
{
    /// <summary>
    /// The values are positional from 0, so the default value of this enum is Enter.
    /// </summary>
    Enter,              // 刚切入到这个状态
    In,                 // 已经处于这个状态
    Exit                // 刚离开当前的这个状态
};
