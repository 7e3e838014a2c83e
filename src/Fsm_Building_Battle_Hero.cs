/// <summary>
/// Battle state of a building of this kind.
/// </summary>
public class Fsm_Building_Battle_Hero : Fsm_Building_Battle
{
}
