/// <summary>
/// Adds mnData, truncated toward zero, to mnCrit on every tick and sums those amounts in
/// outvalue.Crit, which Restore subtracts in one step; mnData 5.9 adds 5 per tick.
/// </summary>
public class BE_Crit : BuffEffect
{
    public BE_Crit(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        int nOld = property.mnCrit;
        property.mnCrit += (int)mnData;
        outvalue.Crit += (property.mnCrit - nOld);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnCrit -= outvalue.Crit;
    }
}
