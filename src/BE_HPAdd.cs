/*
 * Per-tick HP change: a negative value hurts the target, a positive one heals it, and the amount
 * pops up over it; there is no Restore, so nothing is undone when the buff ends.
 */
using UnityEngine;

public class BE_HPAdd : BuffEffect
{
    public BE_HPAdd(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        if (target != null)
        {
            int tHitDoing = (int)TipNumConfig.NORMAL_HEAL;
            if (mnData < 0)
            {
                tHitDoing = (int)TipNumConfig.NORMAL_HURT;
                target.DoHurt(Mathf.FloorToInt(-mnData));
            }
            else
            {
                target.DoHeal(Mathf.FloorToInt(mnData));
            }
            target.PopupHpText(target, Mathf.FloorToInt(mnData), tHitDoing);
        }
        return true;
    }
}
