/*
 * Property subtype with stored-gold counters and an accelerating flag, plus a copy constructor
 * that clones another instance field by field.
 */
using static Config;
using UnityEngine;

public partial class BProperty : Property
{
    public int mnStoreGold;				//当前存储金币
	public int mnCurStoreGold;          //当前获得的金币数

    public bool isAccelerating;         //是否在加速中
    public BProperty() { }

    /// <summary>
    /// The implicit base constructor still runs first, so the copy gets its own native block;
    /// fields not listed here, such as both gold counters, keep their defaults.
    /// </summary>
    public BProperty(BProperty oldBp)
    {
        baseSize = oldBp.baseSize;
        grassSize = oldBp.grassSize;
        expendSize = oldBp.expendSize;
        isAccelerating = oldBp.isAccelerating;
        timePassed = oldBp.timePassed;
        mnResId = oldBp.mnResId;
        mRow = oldBp.mRow;
        mCol = oldBp.mCol;
        mnLevel = oldBp.mnLevel;
        mnHP = oldBp.mnHP;
        mnMaxHP = oldBp.mnMaxHP;
        mnAttackMinDis = oldBp.mnAttackMinDis;
        mnAttackMaxDis = oldBp.mnAttackMaxDis;
        mnRp = oldBp.mnRp;                               //攻击速度
        mnCommonSkill = oldBp.mnCommonSkill;              //普攻技能id
        mnCritMulti = oldBp.mnCritMulti;                  //暴击倍数 1000表示100%，1500表示150%
        mnDamageFree = oldBp.mnDamageFree;               //伤害减免
    }
}
