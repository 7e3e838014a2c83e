/*
 * Deals mnData, floored, as damage on each tick and shows it as a negative number in a popup of
 * style 1; Restore undoes nothing.
 */
using UnityEngine;

public class BE_Hurt : BuffEffect
{
    public BE_Hurt(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        // Checked before the damage lands: false means HP was at or below this tick's damage, for
        // example 30 HP against 30 damage.
        bool bRes = target.GetProperty().mnHP > (int)mnData;
        target.DoHurt(Mathf.FloorToInt(mnData), null);
        target.PopupHpText(target, Mathf.FloorToInt(-mnData), 1);
        return bRes;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
    }
}
