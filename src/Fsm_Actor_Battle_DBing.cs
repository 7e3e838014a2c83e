/// <summary>
/// Battle state of a unit of this kind; the search it runs is set up in Awake.
/// </summary>
public class Fsm_Actor_Battle_DBing : Fsm_Actor_Battle
{
}
