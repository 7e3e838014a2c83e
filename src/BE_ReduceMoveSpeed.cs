/// <summary>
/// Slows an actor by setting mnSp to mnBaseSp minus mnData on each tick, so repeated ticks give the
/// same speed rather than stacking, then pushes the new speed to the actor; Restore adds mnData
/// back once.
/// </summary>
public class BE_ReduceMoveSpeed : BuffEffect
{
    public BE_ReduceMoveSpeed(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            Actor actor = (Actor)target;
            AProperty property = (AProperty)target.GetProperty();
            int nOld = property.mnSp;
            property.mnSp = property.mnBaseSp - (int)mnData;
            outvalue.ReduceMoveSpeed += (int)mnData;
            // Speed is scaled per thousand of a grid: mnSp 800 becomes 0.8 times Scene.GridSize.
            actor.SetSpeed(property.mnSp * Scene.GridSize / 1000f);
        }

        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        if (target.GetEntityType() == EntityType.ET_Actor)
        {
            Actor actor = (Actor)target;
            AProperty property = (AProperty)target.GetProperty();
            property.mnSp += (int)mnData;
            actor.SetSpeed(property.mnSp * Scene.GridSize / 1000f);
        }
    }
}
