/*
 * Attack stage of a combined skill. It shows optional pre-cast and UI effects and spawns the
 * attack effect. It then calls the owning skill's Hit at the chosen position on timers. The first
 * hit comes 0.2 seconds after the attack effect, or after YanShi seconds when that is non-zero.
 * Later hits repeat every Itime milliseconds while Ptime has time left.
 */
using UnityEngine;

internal class StageCAttack_Immediate : ICAttackStage
{
    private ICombineSkill pSkill;
    private  Config.SkillConfig mSkillDB;
    private GameObject mAttackEffectGo;
    private float mfDelayBeginEffect;

    private int pTime;
    private int iTime;

    private Entity mSelActor;
    private Vector3 mSelPos;

    public StageCAttack_Immediate(ICombineSkill skill, Config.SkillConfig skillDB)
    {
        pSkill = skill;
        mSkillDB = skillDB;
    }

    public void EnterStage(Entity selActor, Vector3 selPos)
    {
        mSelActor = selActor;
        mSelPos = selPos;

        pTime = mSkillDB.Ptime;
        iTime = mSkillDB.Itime;
        if (!string.IsNullOrEmpty(mSkillDB.PreEffect))
        {
            // A pre-effect delays the attack effect by half a second, unless a UI animation is
            // also set, which resets the delay to 0 below.
            mfDelayBeginEffect = 0.5f;
            GameObject preEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.PreEffect, selPos, Quaternion.identity);
        }
        if (!string.IsNullOrEmpty(mSkillDB.UIAnimation))
        {
            GameObject uiEffect = ResLoad.msInst.LoadEffect(("Effect/" + mSkillDB.UIAnimation));
            uiEffect.transform.parent = UIManager.Instance.transform;
            // After reparenting under the UI root, the old world position and world scale are
            // written back as local values.
            uiEffect.transform.localPosition = uiEffect.transform.position;
            uiEffect.transform.localScale = uiEffect.transform.lossyScale;
            mfDelayBeginEffect = 0;
        }

        Events.msInst.DispatchEvent(enumGameEvent.GE_UIAnimation, new _UseSkill { mnEnergySkillId = mSkillDB.Id });
        if (mfDelayBeginEffect > 0)
        {
            Timer.msInst.CallBack(AttackEffect, mfDelayBeginEffect);
        }
        else
        {
            AttackEffect();
        }
    }

    private void AttackEffect()
    {
        if (!string.IsNullOrEmpty(mSkillDB.AttackEffect))
        {
            mAttackEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.AttackEffect, mSelPos, Quaternion.identity);
        }
        else
        {
            mAttackEffectGo = null;
        }

        if (mAttackEffectGo != null)
        {
            // The attack effect object is destroyed five seconds after it appears.
            Timer.msInst.CallBack(DestroyAttackEffect, 5);
        }

        float _time = 0.2f;
        if (mSkillDB.YanShi != 0)
        {
            _time = System.Convert.ToSingle(mSkillDB.YanShi);
        }
        Timer.msInst.CallBack(Hit, _time);
    }

    private void DestroyAttackEffect()
    {
        if (null != mAttackEffectGo)
        {
            Object.Destroy(mAttackEffectGo);
        }
    }

    private void Hit()
    {
        // Trace with Ptime 1000 and Itime 300: the countdown goes 700, 400, 100, -200, hitting
        // each time, so there are four hits 0.3 seconds apart.
        pTime = pTime - iTime;
        Hit(mSelPos);
        if (pTime > 0)
        {
            Timer.msInst.CallBack(Hit, iTime / 1000f);
        }
    }

    public void Hit(Vector3 pos)
    {
        pSkill.Hit(pos);
    }
}
