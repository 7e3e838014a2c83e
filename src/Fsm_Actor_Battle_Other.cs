/// <summary>
/// Battle state of a soldier of this kind: it searches the whole map for the nearest enemy.
/// </summary>
public class Fsm_Actor_Battle_Other : Fsm_Actor_Battle
{
	protected override void Awake()
	{
		base.Awake();
		mAI_SearT = new AI_SearT();
	}
}
