/// <summary>
/// Sets the target's ShieldHp to mnData, truncated, on each tick, replacing any earlier value, and
/// Restore resets it to 0.
/// </summary>
public class BE_SuckHurt : BuffEffect
{
    public BE_SuckHurt(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        AProperty property = (AProperty)target.GetProperty();
        property.ShieldHp = (int)mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        AProperty property = (AProperty)target.GetProperty();
        property.ShieldHp = 0;
    }
}
