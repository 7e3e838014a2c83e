/// <summary>
/// Marks the target actor as the taunt actor on ActorMgr and raises GE_Taunt with true on each
/// tick; Restore clears the actor to null and raises GE_Taunt with false.
/// </summary>
public class BE_Taunt : BuffEffect
{
    public BE_Taunt(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        ActorMgr.msInst.SetTauchActor((Actor)target);
        Events.msInst.DispatchEvent(enumGameEvent.GE_Taunt,true);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        ActorMgr.msInst.SetTauchActor(null);
        Events.msInst.DispatchEvent(enumGameEvent.GE_Taunt, false);
    }
}
