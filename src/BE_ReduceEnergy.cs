/*
 * Drains an actor's current energy by mnData on each tick, clamped at zero. Restore is empty, so
 * the energy is never given back; non-actor targets are skipped.
 */
using UnityEngine;

public class BE_ReduceEnergy : BuffEffect
{
    public BE_ReduceEnergy(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            AProperty property = (AProperty)target.GetProperty();
            property.mnCurEnergy = Mathf.Max(0, property.mnCurEnergy - (int)mnData);
        }
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
    }
}
