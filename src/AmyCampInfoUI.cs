/// <summary>
/// Declares a UI component type that adds nothing to its base.
/// </summary>
public class AmyCampInfoUI : UIComponent
{
}
