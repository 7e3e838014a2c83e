/// <summary>
/// Flat and base-percent boosts to single stats. Each tick adds to the stat and stores that tick's
/// amount in its outvalue field by plain assignment. Restore subtracts whatever that field holds.
/// </summary>
public class BE_AdFabs : BuffEffect
{
    public BE_AdFabs(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        // mnData is truncated toward zero, so 12.7 adds 12 to mnAD.
        property.mnAD += (int)mnData;
        // Assigned, not added: the field holds the amount of the latest tick, and that is what
        // Restore takes off.
        outvalue.AdFabs = (int)mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnAD -= outvalue.AdFabs;
    }
}

/// <summary>
/// Same as BE_AdFabs but for magic attack mnMAP, using outvalue.ApFabs.
/// </summary>
public class BE_ApFabs : BuffEffect
{
    public BE_ApFabs(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnMAP += (int)mnData;
        outvalue.ApFabs = (int)mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnMAP -= outvalue.ApFabs;
    }
}

/// <summary>
/// Adds a share of base magic attack mnBaseMAP to mnMAP on each tick.
/// </summary>
public class BE_ApPercent : BuffEffect
{
    public BE_ApPercent(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        // Truncated after the float multiply: mnBaseMAP 150 with mnData 0.3 gives 45, while a
        // share below one point, such as 0.003 of 150, adds 0.
        int nAdd = (int)((float)property.mnBaseMAP * mnData);
        property.mnMAP += nAdd;
        // Computed from the base stat, so the amount does not grow as mnMAP grows; Restore
        // subtracts this stored value.
        outvalue.ApPercent = nAdd;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnMAP -= outvalue.ApPercent;
    }
}

/// <summary>
/// Mirror of BE_ApPercent for physical attack, using mnBaseAD, mnAD and outvalue.AdPercent.
/// </summary>
public class BE_AdPercent : BuffEffect
{
    public BE_AdPercent(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        int nAdd = (int)((float)property.mnBaseAD * mnData);
        property.mnAD += nAdd;
        outvalue.AdPercent = nAdd;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnAD -= outvalue.AdPercent;
    }
}

/// <summary>
/// Flat bonus to mnDEF, stored in outvalue.Ar.
/// </summary>
public class BE_Ar : BuffEffect
{
    public BE_Ar(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnDEF += (int)mnData;
        outvalue.Ar = (int)mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnDEF -= outvalue.Ar;
    }
}

/// <summary>
/// Flat bonus to mnMDEF, stored in outvalue.Mr.
/// </summary>
public class BE_Mr : BuffEffect
{
    public BE_Mr(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnMDEF += (int)mnData;
        outvalue.Mr = (int)mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnMDEF -= outvalue.Mr;
    }
}

/// <summary>
/// Flat bonus to mnDuck, stored in outvalue.Crt.
/// </summary>
public class BE_Crt : BuffEffect
{
    public BE_Crt(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnDuck += (int)mnData;
        outvalue.Crt = (int)mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.mnDuck -= outvalue.Crt;
    }
}

/// <summary>
/// Flat bonus to the float Dp, applied without truncation, so mnData 0.15 adds exactly 0.15 and
/// Restore removes the stored float.
/// </summary>
public class BE_Dp : BuffEffect
{
    public BE_Dp(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.Dp += mnData;
        outvalue.Dp = mnData;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        Property property = target.GetProperty();
        property.Dp -= outvalue.Dp;
    }
}
