/*
 * Buff effect that raises maximum HP by the floored value on each tick and sums the raises in
 * HPAddCeil, so Restore lowers mnMaxHP by the same total; current HP is left unchanged.
 */
using UnityEngine;

public class BE_HPAddCeil : BuffEffect
{
    public BE_HPAddCeil(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        mp.mnMaxHP += Mathf.FloorToInt(mnData);
        outvalue.HPAddCeil += Mathf.FloorToInt(mnData);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();
        mp.mnMaxHP -= outvalue.HPAddCeil;
    }
}
