/*
 * Base for buff effects: each one holds one numeric value from the skill record, applies it to a
 * target in DoTick and may undo it in Restore. GetBuffEffectPtr maps an effect-type number to its
 * subclass. Buff calls DoTick on every timer tick and Restore once on exit, passing the same flag
 * and _BEOutputValue each time so an effect can sum what it changed.
 */
using UnityEngine;
using static Config;

public abstract class BuffEffect
{
    /// <summary>
    /// Already combined with the per-level increase by Buff before construction.
    /// </summary>
    protected float mnData;

    public BuffEffect(float data)
    {
        mnData = data;
    }

    /// <summary>
    /// Returns whether the remaining effects of the buff should run this tick; outflag and outvalue
    /// are shared across the buff's effects and ticks.
    /// </summary>
    public abstract bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue);

    /// <summary>
    /// Picks the subclass by effect-type number; the returned effect keeps the given value for its
    /// lifetime.
    /// </summary>
    public static BuffEffect GetBuffEffectPtr(int buffeffecttype, float data)
    {
        // Type numbers are compared as ints against enumSkillEffectType, so the table data and the
        // enum must agree.
        switch (buffeffecttype)
        {
            case (int)enumSkillEffectType.SET_HPAdd:
                return new BE_HPAdd(data);
            case (int)enumSkillEffectType.SET_HPAddPercent:
                return new BE_HPAddPercent(data);
            case (int)enumSkillEffectType.SET_HPAddCeil:
                return new BE_HPAddCeil(data);
            case (int)enumSkillEffectType.SET_HPAddCeilPercent:
                return new BE_HPAddCeilPercent(data);
            case (int)enumSkillEffectType.SET_MsAddPercent:
                return new BE_MsAddPercent(data);
            case (int)enumSkillEffectType.SET_AsAddPercent:
                return new BE_AsAddPercent(data);
            case (int)enumSkillEffectType.SET_ApAdd:
                return new BE_ApAdd(data);
            case (int)enumSkillEffectType.SET_ApAddPercent:
                return new BE_ApAddPercent(data);
            case (int)enumSkillEffectType.SET_ApMulti:
                return new BE_ApMulti(data);
            case (int)enumSkillEffectType.SET_DamageFree:
                return new BE_DamageFree(data);
            case (int)enumSkillEffectType.SET_Crit:
                return new BE_Crit(data);
            case (int)enumSkillEffectType.SET_CritMulti:
                return new BE_CritMulti(data);
            case (int)enumSkillEffectType.SET_DisableMove:
                return new BE_DisableMove(data);
            case (int)enumSkillEffectType.SET_DisableAttack:
                return new BE_DisableAttack(data);
            case (int)enumSkillEffectType.SET_DisableSkill:
                return new BE_DisableSkill(data);
            case (int)enumSkillEffectType.SET_UnAttackable:
                return new BE_UnAttackable(data);
            case (int)enumSkillEffectType.SET_SuckHurt:
                return new BE_SuckHurt(data);
            case (int)enumSkillEffectType.SET_SuckBlood:
                return new BE_SuckBlood(data);
            case (int)enumSkillEffectType.SET_RecoverSpeed:
                return new BE_RecoverSpeed(data);
            case (int)enumSkillEffectType.SET_Hurt:
                return new BE_Hurt(data);
            case (int)enumSkillEffectType.SET_ReduceEnergy:
                return new BE_ReduceEnergy(data);
            case (int)enumSkillEffectType.SET_RecoverEnergy:
                return new BE_RecoverEnergy(data);
            case (int)enumSkillEffectType.SET_ReduceMoveSpeed:
                return new BE_ReduceMoveSpeed(data);
            case (int)enumSkillEffectType.SET_Taunt:
                return new BE_Taunt(data);
            case (int)enumSkillEffectType.SET_AdFabs:
                return new BE_AdFabs(data);
            case (int)enumSkillEffectType.SET_AdPercent:
                return new BE_AdPercent(data);
            case (int)enumSkillEffectType.SET_ApFabs:
                return new BE_ApFabs(data);
            case (int)enumSkillEffectType.SET_ApPercent:
                return new BE_ApPercent(data);
            case (int)enumSkillEffectType.SET_Dp:
                return new BE_Dp(data);
            case (int)enumSkillEffectType.SET_Ar:
                return new BE_Ar(data);
            case (int)enumSkillEffectType.SET_Mr:
                return new BE_Mr(data);
            case (int)enumSkillEffectType.SET_Crt:
                return new BE_Crt(data);
            case (int)enumSkillEffectType.SET_AdImmune:
                return new BE_AdImmune(data);
            case (int)enumSkillEffectType.SET_ApImmune:
                return new BE_ApImmune(data);
            // Any type without a built-in case becomes BE_Lua, which also receives the type
            // number, so this factory never returns null.
            default:
                return new BE_Lua(data, buffeffecttype);
        }
    }

    /// <summary>
    /// Empty by default, so effects that act only per tick, such as BE_HPAdd and BE_HPAddPercent,
    /// leave nothing to undo.
    /// </summary>
    public virtual void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
    }
}
