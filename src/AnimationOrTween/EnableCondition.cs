namespace AnimationOrTween
{
/// <summary>
/// What happens when the target gets enabled.
/// </summary>

public enum EnableCondition
{
	/// <summary>
	/// The values are explicit, so reordering the members keeps their meaning.
	/// </summary>
	DoNothing = 0,
	EnableThenPlay = 1,
	IgnoreDisabledState = 2,
}
}
