/// <summary>
/// Heals the target by mnData, truncated, on each tick and shows the amount in a popup of style 2;
/// Restore undoes nothing.
/// </summary>
public class BE_RecoverSpeed : BuffEffect
{
    public BE_RecoverSpeed(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        target.DoHeal((int)mnData);
        target.PopupHpText(target, (int)mnData, 2);
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
    }
}
