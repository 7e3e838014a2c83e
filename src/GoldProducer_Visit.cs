/*
 * Gold mine variant that attaches a ProducerAnim when live. It copies GainNum into the building's
 * stored gold and plays a gold effect when hurt.
 */
using UnityEngine;

// 资源矿
public class GoldProducer_Visit : Building
{
    private ProducerAnim anim;

    public override void InitState()
    {
        base.InitState();

        // Dead or Idle mines get no ProducerAnim.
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
            // The field and the building property are written together, so both read back the same
            // amount.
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
