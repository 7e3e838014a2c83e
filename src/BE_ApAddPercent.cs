/// <summary>
/// Raises the target's attack stat on every tick by a share of its base value. It picks physical
/// mnAD when the attack type string equals AttackType.Ad, and mnMAP otherwise. The running total
/// goes into outvalue.ApAddPercent, which Restore takes back in one step.
/// </summary>
public class BE_ApAddPercent : BuffEffect
{
    public BE_ApAddPercent(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        if (property.mnAttackType == AttackType.Ad.ToString())
        {
            //物理
            int nOld = property.mnAD;
            // With mnBaseAD 200 and mnData 0.25 each tick adds 50, so after three ticks the total
            // is 150.
            property.mnAD += (int)(property.mnBaseAD * mnData);
            outvalue.ApAddPercent += (property.mnAD - nOld);
        }
        else
        {
            int nOld =  property.mnMAP;
            property.mnMAP += (int)(property.mnBaseMAP * mnData);
            outvalue.ApAddPercent += (property.mnMAP - nOld);
        }
  
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        if (property.mnAttackType == AttackType.Ad.ToString())
        {
            //物理
            property.mnAD -= outvalue.ApAddPercent;
        }
        else
        {
            property.mnMAP -= outvalue.ApAddPercent;
        }
    }
}
