namespace AnimationOrTween
{
/// <summary>
/// Event notification triggers. The difference between OnClick+Return and OnPress is that Return only works when the collider is hovered.
/// </summary>

public enum Trigger
{
	/// <summary>
	/// The values are positional from 0, so reordering or inserting triggers changes what a stored
	/// value means. OnClick is the default.
	/// </summary>
	OnClick,
	OnHover,
	OnPress,
	OnHoverTrue,
	OnHoverFalse,
	OnPressTrue,
	OnPressFalse,
	OnActivate,
	OnActivateTrue,
	OnActivateFalse,
	OnDoubleClick,
	OnSelect,
	OnSelectTrue,
	OnSelectFalse,
}
}
