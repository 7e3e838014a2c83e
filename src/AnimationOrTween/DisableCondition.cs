namespace AnimationOrTween
{
/// <summary>
/// Condition that must be met for the disablement to happen.
/// </summary>

public enum DisableCondition
{
	/// <summary>
	/// Each value mirrors the Direction value of the same sign, with DoNotDisable at 0.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}
}
