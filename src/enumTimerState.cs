public enum enumTimerState
{
    /// <summary>
    /// The default value of 0 is GT_Running, so a new timer reads as running until it is paused.
    /// </summary>
    GT_Running, // 运行状态
    GT_Pause,   // 暂停状态
    GT_Death    // 死亡状态
}
