/// <summary>
/// Battle state of a building of this kind.
/// </summary>
public class Fsm_Building_Battle_Other : Fsm_Building_Battle
{
}
