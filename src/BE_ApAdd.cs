/*
 * Buff effect that adds its value to attack power on each tick and tracks the running total in
 * ApAdd, so Restore can take it all back; data 15 over three ticks adds 45, and Restore subtracts
 * 45.
 */
using static Config;
using UnityEngine;

public class BE_ApAdd : BuffEffect
{
    public BE_ApAdd(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();

        // Attack type is stored as text and matched against the enum name; any other value counts
        // as magical and goes to mnMAP.
        if (mp.mnAttackType == AttackType.Ad.ToString())
        {
            mp.mnAD += (int)mnData;
        }
        else
        {
            mp.mnMAP += (int)mnData;
        }
        outvalue.ApAdd += (int)mnData;

        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property mp = target.GetProperty();

        if (mp.mnAttackType == AttackType.Ad.ToString())
        {
            mp.mnAD -= outvalue.ApAdd;
        }
        else
        {
            mp.mnMAP -= outvalue.ApAdd;
        }
    }
}
