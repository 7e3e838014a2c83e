/*
 * Gold mine building whose state follows upgrades. It leaves Working while an upgrade runs above
 * level 0, goes back to Working when the upgrade is cancelled, and drops to Idle when destroyed.
 */
using UnityEngine;

// 资源矿
public class GoldProducer : Building
{
    private ProducerAnim anim;

    public override void InitState()
    {
        base.InitState();
    }

	public override void OnStartUpgrade()
	{
		base.OnStartUpgrade();

		// 升级的时候停止工作
		if (GetProperty().mnLevel > 0)
		{
			// A level-0 mine keeps its current state; only level 1 and above switch to Upgrading.
			SetState(BdState.Upgrading);
		}
	}

    public override void OnCancelUpgrade()
    {
        base.OnCancelUpgrade();
        // StartProduce returns early when already Working, so calling it again changes nothing.
        StartProduce();
    }
	
	public override void SetState(BdState state)
	{
		base.SetState(state);
	}

	public void StartProduce()
	{
		if (CurrentState == BdState.Working)
			return;
		
		SetState(BdState.Working);
		
	}
	
    protected override void OnDestroy()
    {
        // The state becomes Idle before the base teardown runs.
        SetState(Building.BdState.Idle);
        base.OnDestroy(); 
    }
}
