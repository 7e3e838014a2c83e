/// <summary>
/// Raises mnDamageFree on every tick by mnBaseDamageFree times mnData, truncated, and keeps the sum
/// in outvalue.DamageFree for Restore to subtract; a base of 40 with mnData 0.5 adds 20 per tick.
/// </summary>
public class BE_DamageFree: BuffEffect
{
    public BE_DamageFree(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        int nOld = property.mnDamageFree;
        property.mnDamageFree += (int)(property.mnBaseDamageFree * mnData);
        outvalue.DamageFree += (property.mnDamageFree - nOld);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnDamageFree -= outvalue.DamageFree;
    }
}
