/// <summary>
/// Raises mnCritMulti on every tick by mnBaseCritMulti times mnData, truncated, and keeps the sum
/// in outvalue.CritMulti for Restore to subtract; a base of 150 with mnData 0.1 adds 15 per tick.
/// </summary>
public class BE_CritMulti : BuffEffect
{
    public BE_CritMulti(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        int nOld = property.mnCritMulti;
        property.mnCritMulti += (int)(property.mnBaseCritMulti * mnData);
        outvalue.CritMulti += (property.mnCritMulti - nOld);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnCritMulti -= outvalue.CritMulti;
    }
}
