/// <summary>
/// A buff effect that changes nothing: each tick only returns true, and Restore does nothing.
/// </summary>
public class BE_ApMulti : BuffEffect
{
    public BE_ApMulti(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
    }
}
