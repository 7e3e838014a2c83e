/*
 * Managed property record whose constructor asks the SDK for a native block and keeps its address,
 * alongside plain managed stat fields that buff effects and combat code read and change.
 */
using static Config;
using System;
using UnityEngine;

public partial class Property
{
    public IntPtr ptr;
    public unsafe StructProperty* s;

    public int mnBaseDamageFree;          //基础免伤 

    public int mnDamageFree;              //免伤 (全体)
    public int mnAbsorbHurtValue;         //吸收伤害值(物攻法攻） Magical

    public int mnExtHp;                   //额外HP
    public int mnExtHpPrecent;            //额外HP比例增值
    public int mnExtAp;                   //额外伤害（攻击力，魔法强度）
    public int mnExtMp;                   //额外魔法
    public int mnExtAd;                   //额外AD
    public int mnExtAdPrecent;            //额外AD比例增值
    public int mnExtMpPrecent;            //额外魔法比例增值

    public int mnPPenetrate;              //物理穿透
    public int mnMPenetrate;              //魔法穿透

    public int mnBloodPrecent;            //吸血百分比 all
    public int mnSBloodPrecent;           //技能吸血  all
    public int mnTenacity;                //韧性    
    public int mnAddBlood;                //每秒回复
    public float Dp;                       //易伤
    public float Tp;                       //减伤   Magical
    public float Df;                       //单位伤害减少点数 

    public int mnSuckHurt;                //吸血量
    public int mnRecoverSpeed;            //回复速度

    public unsafe Property()
    {
        // If the call returns null, ptr stays IntPtr.Zero and no pointer is set.
        object tObject = SDKMain.msInst.Call("g_entity_malloc");
        if (tObject != null)
        {
            // The returned number is converted at the process pointer width, 32-bit or 64-bit,
            // before it is cast to a pointer.
            int ptrSize = sizeof(void*);
            if (ptrSize == 4)
            {
                ptr = new IntPtr(Convert.ToInt32(tObject));
            }
            else
            {
                ptr = new IntPtr(Convert.ToInt64(tObject));
            }
            s = (StructProperty*)ptr.ToPointer();
        }
    }
}
