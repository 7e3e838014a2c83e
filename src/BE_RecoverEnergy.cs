/*
 * Lowers an actor's mnEnergyRS by mnData on each tick, never below zero, and Restore adds back
 * exactly what was taken; targets that are not actors are left untouched.
 */
using UnityEngine;

public class BE_RecoverEnergy : BuffEffect
{
    public BE_RecoverEnergy(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            AProperty property = (AProperty)target.GetProperty();
            int nOld = property.mnEnergyRS;
            property.mnEnergyRS = Mathf.Max(0, property.mnEnergyRS - (int)mnData);
            // Records the real drop, not mnData: from 30 with mnData 50 the value stops at 0 and
            // 30 is recorded.
            outvalue.RecoverEnergy += (nOld - property.mnEnergyRS);
        }
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            AProperty property = (AProperty)target.GetProperty();
            property.mnEnergyRS += outvalue.RecoverEnergy;
        }
    }
}
