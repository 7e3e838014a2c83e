/*
 * Buff effect that raises attack speed mnRp on each tick by a fraction of its base value; base
 * 1000 with data 0.2 adds 200 per tick.
 */
using UnityEngine;

public class BE_AsAddPercent : BuffEffect
{
    public BE_AsAddPercent(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        int oldAsp = mp.mnRp;
        mp.mnRp += (int)(mp.mnBaseRp * mnData);
        // Records the real change after truncation, so Restore subtracts exactly what was added.
        outvalue.AsAddPercent += (mp.mnRp - oldAsp);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        mp.mnRp -= outvalue.AsAddPercent;
    }
}
