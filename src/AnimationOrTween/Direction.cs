using UnityEngine;

namespace AnimationOrTween
{
/// <summary>
/// Tween direction. Animation tweens understand 3 states (after, reverse, before) so does TweenRotation (since it can be animated).
/// </summary>

public enum Direction
{
	/// <summary>
	/// The sign carries the meaning: negative is reverse, 0 is toggle and positive is forward.
	/// </summary>
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}
}
