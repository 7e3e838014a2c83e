/// <summary>
/// Battle state of a defensive building: it searches its attack range for the nearest enemy.
/// </summary>
public class Fsm_Building_Battle_Other : Fsm_Building_Battle
{
	protected override void Awake()
	{
		base.Awake();
		mAI_SearT = new AI_SearT();
	}
}
