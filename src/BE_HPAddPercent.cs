/*
 * Instant heal on each tick of base maximum HP times the value, truncated: base 1000 with data
 * 0.05 heals 50, and nothing is undone later.
 */
using UnityEngine;

public class BE_HPAddPercent : BuffEffect
{
    public BE_HPAddPercent(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        int hp = (int)(mp.mnBaseMaxHP * mnData * 1f);
        target.DoHeal(hp);
        target.PopupHpText(target, hp, (int)TipNumConfig.NORMAL_HEAL);
        return true;
    }
}
