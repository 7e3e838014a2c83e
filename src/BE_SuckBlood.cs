/// <summary>
/// Adds lifesteal percent on every tick, but outvalue keeps only one tick's amount.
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
        outvalue.SuckBlood = (int)mnData;
        return true;
    }

    /// <summary>
    /// Takes away one tick's amount.
    /// </summary>
    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnBloodPrecent -= outvalue.SuckBlood;
    }
}
