/// <summary>
/// Immunity switches: BE_AdImmune sets the target's AdImmune to 1 on every tick and to 0 in
/// Restore.
/// </summary>
public class BE_AdImmune : BuffEffect
{
    public BE_AdImmune(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.AdImmune = 1;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.AdImmune = 0;
    }
}

/// <summary>
/// Same pattern for ApImmune. The value is a fixed 1 or 0 rather than a count, so restoring one
/// effect clears the flag even while another of the same kind is still running.
/// </summary>
public class BE_ApImmune : BuffEffect
{
    public BE_ApImmune(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.ApImmune = 1;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.ApImmune = 0;
    }
}
