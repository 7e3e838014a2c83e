/*
 * Buff effect that raises maximum HP on each tick by a fraction of base maximum HP, so base 2000
 * with data 0.1 adds 200, and Restore removes the summed real gain.
 */
using UnityEngine;

public class BE_HPAddCeilPercent : BuffEffect
{
    public BE_HPAddCeilPercent(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        int oldMaxHp = mp.mnMaxHP;
        mp.mnMaxHP += (int)(mp.mnBaseMaxHP * mnData);
        outvalue.HPAddCeilPercent += (mp.mnMaxHP - oldMaxHp);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        mp.mnMaxHP -= outvalue.HPAddCeilPercent;
    }
}
