/// <summary>
/// Adds lifesteal percent on every tick, and outvalue keeps the total added.
/// </summary>
public class BE_SuckBlood : BuffEffect
{
    public BE_SuckBlood(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnBloodPrecent += (int)mnData;
        outvalue.SuckBlood += (int)mnData;
        return true;
    }

    /// <summary>
    /// Takes away the total added over all ticks.
    /// </summary>
    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnBloodPrecent -= outvalue.SuckBlood;
    }
}
