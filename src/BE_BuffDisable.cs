/// <summary>
/// Blocking effects that switch a flag on the target's property off on every tick and back on in
/// Restore. BE_DisableAttack and BE_DisableSkill both act on CanAtk, and BE_UnAttackable changes
/// nothing. The flags are plain booleans, not counters, so the first effect to restore turns the
/// ability back on even while another blocking effect is still running.
/// </summary>
public class BE_DisableMove : BuffEffect
{
    public BE_DisableMove(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        // Set again on every tick, so the block holds even if something else sets CanMove back to
        // true in between.
        target.GetProperty().CanMove = false;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        target.GetProperty().CanMove = true;
    }
}

public class BE_DisableAttack : BuffEffect
{
    public BE_DisableAttack(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        target.GetProperty().CanAtk = false;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        target.GetProperty().CanAtk = true;
    }
}

public class BE_DisableSkill : BuffEffect
{
    public BE_DisableSkill(float data) :
        base(data)
    {}

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        target.GetProperty().CanAtk = false;
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        target.GetProperty().CanAtk = true;
    }
}

public class BE_UnAttackable : BuffEffect
{
    public BE_UnAttackable(float data) :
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
