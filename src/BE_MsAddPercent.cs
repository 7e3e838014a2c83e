/*
 * Move-speed buff for actors only: each tick sets mnSp to base plus the floored value and passes
 * mnSp × GridSize / 1000 to SetSpeed, and Restore subtracts the value once and applies the speed
 * again.
 */
using UnityEngine;

public class BE_MsAddPercent : BuffEffect
{
    public BE_MsAddPercent(float data)
        : base(data)
    {
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            Actor tAct = (Actor)target;
            AProperty tap = (AProperty)target.GetProperty();
            int oldAsp = tap.mnSp;
            // Speed is rebuilt from base rather than added to, so repeated ticks do not stack on
            // mnSp, while MsAddPercent still sums every tick.
            tap.mnSp = tap.mnBaseSp + Mathf.FloorToInt(mnData);
            outvalue.MsAddPercent += Mathf.FloorToInt(mnData);

            tAct.SetSpeed(tap.mnSp * Scene.GridSize / 1000f);
        }

        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            Actor tAct = (Actor)target;
            AProperty tap = (AProperty)target.GetProperty();
            tap.mnSp -= Mathf.FloorToInt(mnData);
            tAct.SetSpeed(tap.mnSp * Scene.GridSize / 1000f);
        }
    }
}
