/// <summary>
/// Battle state of a hero: it searches for the nearest enemy and, with none in its scope,
/// patrols round the point SetPatrolParam gives.
/// </summary>
public class Fsm_Actor_Battle_Hero_Enemy : Fsm_Actor_Battle
{
	protected override void Awake()
	{
		base.Awake();
		mAI_SearT = new AI_SearT();
		mAI_Patrol = new AI_Patrol();
	}
}
