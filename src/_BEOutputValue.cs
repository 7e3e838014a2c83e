/*
 * Per-buff record of how much each effect changed on the target, summed across ticks so Restore
 * can subtract the total; Buff resets it on Enter.
 */
using UnityEngine;

/// <summary>
/// 传递纯数字
/// </summary>
public class _BEOutputValue
{
    /// <summary>
    /// Each effect writes only its own field, so BE_ApAdd sums into ApAdd and BE_HPAddCeil into
    /// HPAddCeil.
    /// </summary>
    public int HPAdd;
    public int HPAddPercent;
    public int HPAddCeil;
    public int HPAddCeilPercent;
    public int MsAddPercent;
    public int AsAddPercent;
    public int ApAdd;
    public int ApAddPercent;
    public int ApMulti;
    public int DamageFree;
    public int Crit;
    public int CritMulti;
    public int DisableMove;
    public int DisableAttack;
    public int DisableSkill;
    public int UnAttackable;
    public int SuckHurt;
    public int SuckBlood;
    public int RecoverSpeed;
    public int Hurt;
    public int ReduceEnergy;
    public int RecoverEnergy;
    public int ReduceMoveSpeed;

    public int AdFabs;
    public int ApFabs;
    public int AdPercent;
    public int ApPercent;
    public float Dp;
    public float Tp;

    public int Ar;
    public int Mr;
    public int Crt;

    public _BEOutputValue()
    {
        // Starts at zero so the first tick adds to a clean total.
        ReSet();
    }

    /// <summary>
    /// Zeroes every field; any field added above must be reset here too, or a reused buff would
    /// restore leftover amounts.
    /// </summary>
    public void ReSet()
    {
        HPAdd = 0;
        HPAddPercent = 0;
        HPAddCeil = 0;
        HPAddCeilPercent = 0;
        MsAddPercent = 0;
        AsAddPercent = 0;
        ApAdd = 0;
        ApAddPercent = 0;
        ApMulti = 0;
        DamageFree = 0;
        Crit = 0;
        CritMulti = 0;
        DisableMove = 0;
        DisableAttack = 0;
        DisableSkill = 0;
        UnAttackable = 0;
        SuckHurt = 0;
        SuckBlood = 0;
        RecoverSpeed = 0;
        Hurt = 0;
        ReduceEnergy = 0;
        RecoverEnergy = 0;
        ReduceMoveSpeed = 0;

        AdFabs = 0;
        ApFabs = 0;
        AdPercent = 0;
        ApPercent = 0;
        Dp = 0f;
        Tp = 0;

        Ar = 0;
        Mr = 0;
        Crt = 0;
    }
}
