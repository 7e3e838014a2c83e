/*
 * Gold mine variant that attaches a ProducerAnim unless Dead or Idle. It mirrors GainNum into
 * stored gold and plays a gold effect after each hurt.
 */
using UnityEngine;

// 资源矿
public class GoldProducer_War : Building
{
    private ProducerAnim anim;

    public override void InitState()
    {
        base.InitState();

        if (CurrentState == BdState.Dead || CurrentState == BdState.Idle)
            return;
        anim = gameObject.AddComponent<ProducerAnim>();
    }
	
	public int gainNum;
	public int GainNum
	{
		get
		{
			return gainNum;
		}
		set 
		{
			// Each set also writes mnStoreGold, keeping the property in step.
			gainNum = value;
			
			// 更新属性
			GetBuildingProperty().mnStoreGold = gainNum;
		}
	}

    public override void Hurt()
    {
        base.Hurt();
        BuildingEffect.PlayGetGoldByAttackingEffect(this);
    }
}
