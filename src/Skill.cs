/*
 * Runs the stages of a configured skill: a cast stage picks the selection and the targets, three
 * attack stages play the animation and effects and schedule hits, a hit-on stage settles damage,
 * and a static helper builds cached Bezier polylines. StageCastSkill.EnterStage resolves the
 * selected actor or point and hands them to pSkill.Prepare. An attack stage's EnterStage plays the
 * animation, may spawn a pre-effect, and after a Timer delay spawns the attack or projectile
 * effect. Each hit asks pSkill for its cast stage, fetches targets around a position and passes
 * them to pSkill.Hit, and StageHitOn_Immediate then fills hurt data and calls pSkill.Remain.
 * Targets are fetched once per cast, and the same list goes to every later hit until the cast
 * stage is entered again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Random = UnityEngine.Random;
using static Config;
using SimpleAI;
using SimpleAI.Steering;


    /// <summary>
    /// Attack stage that plays the attack, shows an attack effect and then hits repeatedly on a
    /// timer. The first hit lands 0.2 seconds after the effect, and further hits follow every Itime
    /// milliseconds while the remaining Ptime budget stays positive.
    /// </summary>
    public class StageAttack_AreaSkill : IAttackStage
    {
        public StageAttack_AreaSkill(ISkill skill, SkillConfig skillDB)
        {
            mSkillDB = skillDB;
            pSkill = skill;
        }

        /// <summary>
        /// Picks the animation target in priority order: the selected actor, else the selected
        /// point if it is not Vector3.zero, else an untargeted animation, so a point exactly at the
        /// origin counts as no point. A null attacker logs an error and aborts the whole skill
        /// instead of scheduling anything.
        /// </summary>
        public void EnterStage(Entity attacker, Entity selActor, Vector3 selPos)
        {
            mAttacker = attacker;

            if (mAttacker != null)
            {
                AnimId attackid = AnimId.AI_Attack;
                // SkillAttack 2 selects the skill animation; every other value keeps the plain
                // attack animation.
                if (mSkillDB.SkillAttack == 2)
                    attackid = AnimId.AI_SkillAttack;

                mSelActor = selActor;
                mSelPos = selPos;

                // Both values are copied from the config on every entry, so each cast starts with
                // a full Ptime budget that Hit counts down.
                pTime = mSkillDB.Ptime;
                //间隔时间
                // 每隔多长时间hit一次
                iTime = mSkillDB.Itime;

                if (selActor != null)

                    mAttacker.PlayAnimation(attackid, selActor);

                else if (selPos != Vector3.zero)
                    mAttacker.PlayAnimation(attackid, selPos);

                else
                    mAttacker.PlayAnimation(attackid);


                if (!string.IsNullOrEmpty(msAttackMusic)) {

                    Audio.msInst.PlayAudioEffect(msAttackMusic);

                }

                if (!string.IsNullOrEmpty(mSkillDB.PreEffect))
                {
                     mfDelayBeginEffect = 0.5f;

                     // The pre-effect is spawned at the attacker's skill position with no
                     // rotation, and the returned object is not kept.
                     GameObject go = ResLoad.msInst.LoadEffect(mSkillDB.PreEffect, mAttacker.GetSkillPosition(), Quaternion.identity);
                }

                // Either path ends in AttackEffect, which schedules the first Hit, so the timed
                // hit chain starts from here.
                if(mfDelayBeginEffect>0){

                           Timer.msInst.CallBack(new GameTimerCallBack(AttackEffect), mfDelayBeginEffect);

                }else
                {

                       AttackEffect();

                }

        }else{

             Debug.LogError("Attacker is Null");

             pSkill.AbortSkill();

       }

    }

/// <summary>
/// Chooses where the effect appears: with Process 1 it fires from the attacker, facing the
/// attacker's direction; otherwise it sits on the selected actor or, with no actor, at the selected
/// point with identity rotation. effectParent is the child named Effect under the chosen entity's
/// anchorRoot and is used only when the effect is attached rather than placed in world space.
/// </summary>
private void AttackEffect(){

         Vector3 fireposition = Vector3.zero;
	     Quaternion firerotation = Quaternion.identity;
	     if(mSkillDB.Process == 1){
	         if(mAttacker!=null){
	                fireposition = mAttacker.GetSkillPosition();
	                firerotation =Quaternion.LookRotation(mAttacker.GetVecDirection());
	                effectParent = mAttacker.anchorRoot.FindChild("Effect");
             }
	     }else{
	        if(mSelActor != null){
	             fireposition = mSelActor.GetSkillPosition();
	             effectParent = mSelActor.anchorRoot.FindChild("Effect");
	        }else
                fireposition = mSelPos;
	     }


	       if (!string.IsNullOrEmpty(mSkillDB.AttackEffect)) {
                // AttackEffectPlace 0 places the effect in world space at fireposition; any other
                // value parents it under effectParent and reuses the prefab's own position and
                // rotation as local offsets.
                if(mSkillDB.AttackEffectPlace ==0){
                    mAttackEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.AttackEffect, fireposition, firerotation);
                }else{
                    mAttackEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.AttackEffect);
                    mAttackEffectGo.transform.parent = effectParent;
                    mAttackEffectGo.transform.localPosition = mAttackEffectGo.transform.position;
                    mAttackEffectGo.transform.localRotation = mAttackEffectGo.transform.rotation;
                }

	       } else{
                mAttackEffectGo = null;
          }

			// Only a spawned effect gets a removal callback, scheduled five seconds later.
			if (mAttackEffectGo != null) {
				Timer.msInst.CallBack (new GameTimerCallBack (DestroyAttackEffect), 5.0f);
		   }

    // The first hit is always scheduled 0.2 seconds after the effect, whether or not an effect was
    // spawned.
    Timer.msInst.CallBack(new GameTimerCallBack(Hit), 0.2f);

    }
      /// <summary>
      /// Remaining hit budget in milliseconds; Hit subtracts iTime before each hit and stops
      /// rescheduling once it is zero or less.
      /// </summary>
      private int pTime;
     /// <summary>
     /// Interval between hits in milliseconds, converted to seconds when scheduling.
     /// </summary>
     private int iTime;

    private  Transform effectParent;

    /// <summary>
    /// Counts down before hitting. With Ptime 1000 and Itime 300, the hits run at budgets 700, 400,
    /// 100 and -200: four hits in total, 0.3 seconds apart, and the last one does not reschedule.
    /// With Ptime no larger than Itime there is exactly one hit.
    /// </summary>
    private void Hit(){
         pTime = pTime - iTime;
         // Every hit targets the stored selection point, not a moving actor's current position.
         Hit(mSelPos);
         if (pTime > 0)
         {
             Timer.msInst.CallBack(new GameTimerCallBack(Hit), iTime/1000f);
         }
    }


    /// <summary>
    /// Asks the owning skill for its cast stage and passes the attacker and the fetched targets to
    /// pSkill.Hit. The cast stage caches its first fetch, so every repeated hit of one cast
    /// receives the same target list, whatever position is passed. Without a cast stage it only
    /// logs.
    /// </summary>
    public void Hit(Vector3 pos)
    {
        ICastSkillStage castStage = pSkill.GetCastSkillStagePtr();
       if (castStage != null)
        {
            pSkill.Hit(mAttacker, castStage.FetchSkillTargets(pos));
         }
       else
       {
           Debug.Log("Lost StageCastSkill");
       }
    }

    private void DestroyAttackEffect()
    {
    }

		private SkillConfig mSkillDB;
		private ISkill pSkill;
		private Entity mSelActor;
		private Vector3 mSelPos;
		private Entity mAttacker;
		/// <summary>
		/// Seconds to wait before AttackEffect runs; EnterStage sets it to 0.5 when a pre-effect
		/// exists.
		/// </summary>
		private float mfDelayBeginEffect;
		private GameObject mAttackEffectGo;
		private string msAttackMusic;
}





/// <summary>
/// Attack stage with a single hit. It plays the attack, raises a UI animation event for the skill,
/// shows the attack effect and hits once, 0.2 seconds after the effect.
/// </summary>
public class StageAttack_Immediate : IAttackStage
    {
    public StageAttack_Immediate(ISkill skill, SkillConfig skilldb)
    {

        pSkill = skill;

        mSkillDB = skilldb;

        msAttackMusic = string.Empty;

        mfDelayBeginEffect = 0;
    }

    /// <summary>
    /// Uses the same target priority as the area stage: selected actor, then a non-zero point, then
    /// no target. A null attacker logs an error and aborts the skill.
    /// </summary>
    public void EnterStage(Entity attacker, Entity selActor, Vector3 selPos)
    {

        mAttacker = attacker;

        if (mAttacker != null)
        {

            AnimId attackid = AnimId.AI_Attack;
            
            if (mSkillDB.SkillAttack == 2)
                attackid = AnimId.AI_SkillAttack;
            
            mSelActor = selActor;
            
            mSelPos = selPos;
            
            if (selActor != null)
                
                mAttacker.PlayAnimation(attackid, selActor);
            
            else if (selPos != Vector3.zero)
                
                mAttacker.PlayAnimation(attackid, selPos);
            
            else
                
                mAttacker.PlayAnimation(attackid);
                
                if (!string.IsNullOrEmpty(msAttackMusic))
                    
                    Audio.msInst.PlayAudioEffect(msAttackMusic);

            // The event carries the skill id, the attacker's camp and its entity id, so listeners
            // can tell which unit used which skill.
            _UseSkill params1 = new _UseSkill();
            
            params1.mnEnergySkillId = mSkillDB.Id;

            params1.mEntityCamp = mAttacker.GetSelfCamp();

            params1.mnEntityId = mAttacker.GetEntityId();

            Events.msInst.DispatchEvent(enumGameEvent.GE_UIAnimation, params1);


            if (!string.IsNullOrEmpty(mSkillDB.PreEffect))
            {
                
                // With a pre-effect, the attack effect waits 0.2 seconds; the delay is checked
                // right after this, so it applies on this entry.
                mfDelayBeginEffect = 0.2f;
                
                GameObject go = ResLoad.msInst.LoadEffect(mSkillDB.PreEffect, mAttacker.GetSkillPosition(), Quaternion.identity);
                
            }
            
            if (mfDelayBeginEffect > 0)
            {
                
                Timer.msInst.CallBack(new GameTimerCallBack(AttackEffect), mfDelayBeginEffect);
                
            }
            else
            {
                
                AttackEffect();
                
            }
            
        }
        else
        {
            
            Debug.LogError("Attacker is Null");
            
            pSkill.AbortSkill();
            
        }

    }

    /// <summary>
    /// Placement follows the area stage: Process 1 fires from the attacker toward its facing,
    /// otherwise on the selected actor or the selected point. Here the attacker's Effect child is
    /// looked up only when anchorRoot exists, and effectParent is left unchanged otherwise.
    /// </summary>
    private void AttackEffect()
    {

        Vector3 fireposition = Vector3.zero;

        Quaternion firerotation = Quaternion.identity;
        if (mSkillDB.Process == 1)
        {

            if (mAttacker != null)
            {

                fireposition = mAttacker.GetSkillPosition();

                firerotation = Quaternion.LookRotation(mAttacker.GetVecDirection());

                if (mAttacker.anchorRoot != null)
                    effectParent = mAttacker.anchorRoot.FindChild("Effect");

            }

        }
        else
        {

            if (mSelActor != null)
            {

                fireposition = mSelActor.GetSkillPosition();

                effectParent = mSelActor.anchorRoot.FindChild("Effect");

            }
            else
                fireposition = mSelPos;
        }


        if (!string.IsNullOrEmpty(mSkillDB.AttackEffect))
        {

            // Place 0 spawns in world space; other values attach to effectParent, using the
            // prefab's transform values as local offsets.
            if (mSkillDB.AttackEffectPlace == 0)
            {

                mAttackEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.AttackEffect, fireposition, firerotation);

            }
            else
            {

                mAttackEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.AttackEffect);

                mAttackEffectGo.transform.parent = effectParent;

                mAttackEffectGo.transform.localPosition = mAttackEffectGo.transform.position;

                mAttackEffectGo.transform.localRotation = mAttackEffectGo.transform.rotation;

            }

        }
        else
        {

            mAttackEffectGo = null;

        }

        if (mAttackEffectGo != null)
        {

            // Here the effect's removal callback runs after two seconds.
            Timer.msInst.CallBack(new GameTimerCallBack(DestroyAttackEffect), 2.0f);

        }



        Timer.msInst.CallBack(new GameTimerCallBack(Hit), 0.2f);
    }

    /// <summary>
    /// Recomputes the hit position when the timer fires instead of using the position from
    /// EnterStage. Process 1 uses the attacker's current skill position; otherwise it uses the
    /// selected actor's current one, else the stored point. If the attacker is gone by then, the
    /// skill is aborted instead.
    /// </summary>
    private void Hit()
    {
        if (mAttacker != null)
        {


            if (mSkillDB.Process == 1)
            {

                Hit(mAttacker.GetSkillPosition());

            }
            else
            {

                if (mSelActor != null)
                    Hit(mSelActor.GetSkillPosition());
                else
                    Hit(mSelPos);

            }

        }
        else
        {

            pSkill.AbortSkill();

        }
    }

    /// <summary>
    /// Unlike the area stage, a missing cast stage is logged as an error. Targets come from the
    /// cast stage's cached fetch.
    /// </summary>
    public void Hit(Vector3 pos)
    {
        ICastSkillStage castStage = pSkill.GetCastSkillStagePtr();


        if (castStage != null)
        {

            pSkill.Hit(mAttacker, castStage.FetchSkillTargets(pos));

        }
        else
        {

            Debug.LogError("Lost StageCastSkill");

        }
    }

    private void DestroyAttackEffect()
    {
    }
    SkillConfig mSkillDB;
    ISkill pSkill;
    Entity mAttacker;
    string msAttackMusic;
    float mfDelayBeginEffect;
    GameObject mAttackEffectGo;
    Entity mSelActor;
    Vector3 mSelPos;
	private Transform effectParent;

}




/// <summary>
/// Attack stage that launches a projectile effect along a line or curve trace and hits when the
/// trace reports arrival through the IThrower callback Arriving. It keeps a GE_ClearEffect listener
/// while a projectile is alive, so a global clear can remove the in-flight effects.
/// </summary>
public class StageAttack_ThrowOut : IAttackStage,IThrower
{
    public StageAttack_ThrowOut(ISkill skill, SkillConfig skilldb)
    {
        pSkill = skill;
        mSkillDB = skilldb;
        // The projectile always launches 0.4 seconds after EnterStage; no config value changes
        // this delay.
        mfDelayBeginEffect = 0.4f;

        enumThrowOutFixType tofttype = enumThrowOutFixType.TOFT_FixActor;
        // TargetBase 3 makes the trace fly to a fixed point; every other value makes it follow the
        // target actor.
        if (mSkillDB.TargetBase == 3)
        {
            tofttype = enumThrowOutFixType.TOFT_FixPoint;
        }
        else
        {
            tofttype = enumThrowOutFixType.TOFT_FixActor;
        }
        // Curvature 1 selects a straight trace, and any other value selects a curved one that is
        // handed the Curvature value. Both receive FlySpeed * 2.56 / 1000, so a FlySpeed of 500
        // gives a speed of 1.28.
        if (mSkillDB.Curvature == 1)
        {
            pThrowOutTrace = new ThrowOut_P2PLine(tofttype, (mSkillDB.FlySpeed * 2.56f / 1000f));
        }
        else
        {
            pThrowOutTrace = new ThrowOut_P2PCurve(tofttype, mSkillDB.Curvature, (mSkillDB.FlySpeed * 2.56f / 1000f));
        }


    }

    /// <summary>
    /// The clear-effect listener is registered only while a projectile is in flight and removed
    /// when the projectile is destroyed, so Events does not keep this object alive.
    /// </summary>
    ~StageAttack_ThrowOut()
    {

        pThrowOutTrace = null;

        RemoveClearEffectListener();
    }
    /// <summary>
    /// Stores the attacker and the selection before the null check. It then plays the animation
    /// with the same priority as the other stages and raises the UI animation event.
    /// </summary>
    public void EnterStage(Entity attacker, Entity selActor, Vector3 selPos)
    {

        mAttacker = attacker;

        mSelActor = selActor;

        mSelPos = selPos;

        if (mAttacker != null)
        {

            AnimId attackid = AnimId.AI_Attack;

            if (mSkillDB.SkillAttack == 2)

                attackid = AnimId.AI_SkillAttack;

            if (selActor != null)

                mAttacker.PlayAnimation(attackid, selActor);

            else if (selPos != Vector3.zero)

                mAttacker.PlayAnimation(attackid, selPos);

            else

                mAttacker.PlayAnimation(attackid);



            if (!string.IsNullOrEmpty(msAttackMusic))
            {

                Audio.msInst.PlayAudioEffect(msAttackMusic);

            }
            
            
            
            _UseSkill params1 = new _UseSkill();
            
            params1.mnEnergySkillId = mSkillDB.Id;
            
            params1.mEntityCamp = mAttacker.GetSelfCamp();
            
            params1.mnEntityId = mAttacker.GetEntityId();
            
            
            
            Events.msInst.DispatchEvent(enumGameEvent.GE_UIAnimation, params1);



            // In this stage AttackEffect is a launch flash: it is spawned at the attacker's node
            // named Hit1 and attached to that node, and it is skipped when the node is missing.
            if (!string.IsNullOrEmpty(mSkillDB.AttackEffect))
            {
                Transform hittrans = Utility.msInst.FindNode(mAttacker.GetTrans(), "Hit1");

                if ( hittrans )
                {
                    GameObject hiton = ResLoad.msInst.LoadEffect(mSkillDB.AttackEffect, hittrans.position, Quaternion.identity);
                    
                    hiton.transform.localPosition = Vector3.zero;
                    
                    if ( hiton != null && hittrans != null )
                        
                        Utility.msInst.AttachNode(hittrans, hiton.transform, hittrans.name, true);
                    
                }

            }


            if (!string.IsNullOrEmpty(mSkillDB.PreEffect))
            {

                GameObject go = ResLoad.msInst.LoadEffect(mSkillDB.PreEffect, mAttacker.GetSkillPosition(), Quaternion.identity);

            }

            if (mfDelayBeginEffect > 0)

               Timer.msInst.CallBack(new GameTimerCallBack(ThrowOutEffect), mfDelayBeginEffect);

            else

                ThrowOutEffect();

        }
        else
        {

            Debug.LogError("Attacker is Null");

            pSkill.AbortSkill();

        }

    }

    /// <summary>
    /// Finds the launch point. Buildings use an anchor named Attack followed by their direction;
    /// other entities use their skill position unless the anchor string is already set. A missing
    /// anchor logs an error and leaves the launch point at the origin.
    /// </summary>
    private void ThrowOutEffect()
    {

        Vector3 fireposition = Vector3.zero;
        if (mAttacker != null)
        {
            if(mAttacker.GetEntityType() == EntityType.ET_Building){
                msThrowOutEffectAnchor = "Attack"+mAttacker.GetDirection();
            }
            if (!string.IsNullOrEmpty(msThrowOutEffectAnchor)){

                Transform trans = Utility.msInst.FindNode(mAttacker.GetTrans(), msThrowOutEffectAnchor);
                if (trans != null)
                {
                    fireposition = trans.position;
                }
                else
                    Debug.LogError("Not-Existed Anchor: " + msThrowOutEffectAnchor);

            }
            else
                fireposition = mAttacker.GetSkillPosition();

        }

        // No projectile is spawned if the config has no throw effect or if the attacker has died
        // by the time the delay ends.
        if (!string.IsNullOrEmpty(mSkillDB.ThrowEffect)&&!mAttacker.IsDie)
        {

            mThrowOutEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.ThrowEffect, fireposition, Quaternion.identity);

        }
        else
        {

            mThrowOutEffectGo = null;

        }

        // The projectile flies only when it exists and an actor is selected. Otherwise any effect
        // is destroyed and the skill aborted, so a point-only selection never launches here.
        if (mThrowOutEffectGo != null && mSelActor != null)
        {

            // The flag keeps the listener from being registered twice when another projectile
            // launches before the previous one is destroyed.
            if (!mbClearEffectListening)
            {
                mbClearEffectListening = true;
                Events.msInst.AddEventListener(enumGameEvent.GE_ClearEffect, new GameEventCallBack(ClearEffect));
            }

            // Passes this stage as the thrower so the trace can call back Arriving; the start
            // point is the projectile's own spawn position.
            pThrowOutTrace.EnterStage(this, mThrowOutEffectGo.transform.position, mSelPos, mSelActor, mThrowOutEffectGo, 1);

        }
        else
        {

            DestroyThrowOutEffect();

            pSkill.AbortSkill();

        }


    }



    /// <summary>
    /// Called when the projectile reaches its end. The hit effect is spawned where the projectile
    /// object is, or at the reported position if the projectile is gone, and is removed after two
    /// seconds. Then the projectile is destroyed, the listener dropped, and targets around the
    /// reported position are hit. seq is not used.
    /// </summary>
    public void Arriving(int seq, Vector3 pos)
    {

        if (!string.IsNullOrEmpty(mSkillDB.HitEffect))
        {

            Vector3 hitonPos;
            if (mThrowOutEffectGo != null)
            {

                hitonPos = mThrowOutEffectGo.transform.position;

            }
            else
            {

                hitonPos = pos;

            }
            mHitonEffectGo = ResLoad.msInst.LoadEffect(mSkillDB.HitEffect, hitonPos, Quaternion.identity);

            if (mHitonEffectGo != null)
            {

                Timer.msInst.CallBack(new GameTimerCallBack(DestroyHitonEffect), 2.0f);
            }

        }

        DestroyThrowOutEffect();

        Hit(pos);

    }


    /// <summary>
    /// Passes targets from the cast stage's cached fetch to the skill along with the attacker.
    /// </summary>
    public void Hit(Vector3 pos)
    {
        ICastSkillStage castStage = pSkill.GetCastSkillStagePtr();

        pSkill.Hit(mAttacker, castStage.FetchSkillTargets(pos));
    }

    /// <summary>
    /// Destroying the projectile is paired with removing the clear listener, so the listener only
    /// lives while a projectile may be in flight.
    /// </summary>
    private void DestroyThrowOutEffect()
    {

        GameObject.Destroy(mThrowOutEffectGo);

        RemoveClearEffectListener();
    }

    /// <summary>
    /// Clearing the flag before removing keeps later calls, such as the one from the finalizer,
    /// from removing the listener again.
    /// </summary>
    private void RemoveClearEffectListener()
    {
        if (mbClearEffectListening)
        {
            mbClearEffectListening = false;
            Events.msInst.RemoveEventListener(enumGameEvent.GE_ClearEffect, new GameEventCallBack(ClearEffect));
        }
    }

    private void DestroyHitonEffect()
    {

        GameObject.Destroy(mHitonEffectGo);

    }

    /// <summary>
    /// Handles a global clear: when a projectile exists, both it and the current hit effect are
    /// destroyed; otherwise the event is ignored.
    /// </summary>
    private void ClearEffect(object obj)
    {

        if (mThrowOutEffectGo != null)
        {

            DestroyHitonEffect();

            DestroyThrowOutEffect();

        }
    }

    SkillConfig mSkillDB;
    ISkill pSkill;
    Entity mAttacker;
    Entity mSelActor;
    Vector3 mSelPos;
    IThrowOutTrace pThrowOutTrace;
    string msAttackMusic;
    float mfDelayBeginEffect;
    GameObject mThrowOutEffectGo;
    /// <summary>
    /// True while the GE_ClearEffect listener registered by ThrowOutEffect is active.
    /// </summary>
    bool mbClearEffectListening;
    /// <summary>
    /// Name of the child node that projectiles launch from; it is set only for buildings.
    /// </summary>
    string msThrowOutEffectAnchor;
    GameObject mHitonEffectGo;
}



/// <summary>
/// Cast stage that fixes the selected actor and point, asks the skill to prepare, and later
/// resolves the skill's targets from TargetBase and TargetDesc. The result is computed once and
/// then reused until the next EnterStage.
/// </summary>
public class StageCastSkill : ICastSkillStage
{
    public StageCastSkill(ISkill skill,SkillConfig skilldb)
    {

        pSkill = skill;
        mSkillDB = skilldb;

        mSelactor = null;

        mSelpos = Vector3.zero;

        mbFetched = false;
    }

    /// <summary>
    /// Clears the previous targets and the fetched flag first so the new cast fetches fresh
    /// targets. The list object itself is kept, so a list handed out earlier is emptied too.
    /// </summary>
    public void EnterStage(Entity attacker)
    {
        mAllTargets.Clear();

        mbFetched = false;
        mAttacker = attacker;

        CheckSels();

        if (mAttacker != null)
        {

            Prepare();
        }
        else
        {
            Debug.LogError("Attacker is Null");

            pSkill.AbortSkill();
        }
    }

    public void Prepare()
    {

        pSkill.Prepare(mAttacker, mSelactor, mSelpos);

    }
    /// <summary>
    /// TargetBase 1 makes the attacker its own selection and takes the point from it. Otherwise, an
    /// existing selection only has its point refreshed to the actor's current skill position.
    /// </summary>
    private void CheckSels()
    {
        if (mSkillDB.TargetBase == 1)
        {
            mSelactor = mAttacker;
            mSelpos = mSelactor.GetSkillPosition();
        }
        else if (mSelactor != null)
        {
            mSelpos = mSelactor.GetSkillPosition();
        }
    }

    /// <summary>
    /// Also records the actor as the prior target that every area search receives. A null actor
    /// clears the selection but keeps the previous point. Always returns true.
    /// </summary>
    public bool SetSeler(Entity selactor)
    {
        mPriorTarget = selactor;
        mSelactor = selactor;
        if (mSelactor != null)
        {
            mSelpos = mSelactor.GetSkillPosition();
        }

        return true;
    }
    /// <summary>
    /// Only the first call after EnterStage searches; later calls return the same list and ignore
    /// pos. TargetDesc picks the rule: 1 a single entity (the attacker under TargetBase 1, the
    /// selection under 2); 2 a circle around pos; 3 a fan and 4 a line along the attacker's facing
    /// (TargetBase 1 only); 5 and 6 a hero chosen by health or at random (TargetBase 2 only).
    /// </summary>
    public List<Entity> FetchSkillTargets(Vector3 pos)
    {
        if (mSkillDB != null && !mbFetched)
        {
            if (mSkillDB.TargetBase == 1)
            {
                if (mSkillDB.TargetDesc == 1)
                {
                    mAllTargets.Add(mAttacker);
                }
                else if (mSkillDB.TargetDesc == 2)
                {
                    // Sizes come in thousandths of a grid: a DescParam[0] of 1500 gives a radius
                    // of 1.5 * Scene.GridSize. A MaxCount of 0 is replaced by 100000.
                    float radius = (mSkillDB.DescParam[0] / 1000f) * Scene.GridSize;
                    int maxcnt = (mSkillDB.MaxCount == 0) ? 100000 : mSkillDB.MaxCount;
                    mAllTargets.AddRange(Scene.msInst.SearchCycle(mAttacker, mPriorTarget, mSkillDB.Stand, mSkillDB.TargetType, pos, radius, maxcnt));
                }
                else if (mSkillDB.TargetDesc == 3)
                {
                    float radius = (mSkillDB.DescParam[0] / 1000f) * Scene.GridSize;
                    int maxcnt = (mSkillDB.MaxCount == 0) ? 100000 : mSkillDB.MaxCount;
                    // The fan is oriented by the attacker's facing. DescParam[1] is passed through
                    // unscaled, unlike the radius.
                    mAllTargets.AddRange(Scene.msInst.SearchFan(mAttacker, mPriorTarget, mSkillDB.Stand, mSkillDB.TargetType, pos, mAttacker.GetVecDirection(), mSkillDB.DescParam[1], radius, maxcnt));
                }
                else if (mSkillDB.TargetDesc == 4)
                {
                    // Both line dimensions use the same thousandths-of-a-grid scaling, so 500 and
                    // 3000 give 0.5 and 3 grid sizes.
                    float width = (mSkillDB.DescParam[0] / 1000f) * Scene.GridSize;
                    float length = (mSkillDB.DescParam[1] / 1000f) * Scene.GridSize;
                    int maxcnt = (mSkillDB.MaxCount == 0) ? 100000 : mSkillDB.MaxCount;
                    mAllTargets.AddRange(Scene.msInst.SearchLine(mAttacker, mPriorTarget, mSkillDB.Stand, mSkillDB.TargetType, pos, mAttacker.GetVecDirection(), width, length, maxcnt));
                }
                else if (mSkillDB.TargetDesc == 5)
                {
                }
            }
            else if (mSkillDB.TargetBase == 2)
            {
                if (mSkillDB.TargetDesc == 1)
                {
                    // The single target is whatever SetSeler or CheckSels stored, which may be
                    // null if nothing was selected.
                    mAllTargets.Add(mSelactor);
                }
                else if (mSkillDB.TargetDesc == 2)
                {
                    float radius = (mSkillDB.DescParam[0] / 1000f) * Scene.GridSize;
                    int maxcnt = (mSkillDB.MaxCount == 0) ? 100000 : mSkillDB.MaxCount;
                    mAllTargets.AddRange(Scene.msInst.SearchCycle(mAttacker, mPriorTarget, mSkillDB.Stand, mSkillDB.TargetType, pos, radius, maxcnt));
                }
                else if (mSkillDB.TargetDesc == 3)
                {
                }
                else if (mSkillDB.TargetDesc == 4)
                {

                }
                else if (mSkillDB.TargetDesc == 5)
                {

                    List<Actor> vActor = null;
                    // Stand 1 looks at heroes on the attacker's own side (buddies for a buddy
                    // attacker, enemies otherwise); Stand 2 looks at the opposite side.
                    if (mSkillDB.Stand == 1)
                        vActor = ActorMgr.msInst.GetActors(mAttacker.GetSelfCamp() == EntityCamp.EC_Buddy ? EntityCamp.EC_Buddy : EntityCamp.EC_Enemy, ActorType.AT_Hero);
                    else if (mSkillDB.Stand == 2)
                        vActor = ActorMgr.msInst.GetActors(mAttacker.GetSelfCamp() == EntityCamp.EC_Enemy ? EntityCamp.EC_Buddy : EntityCamp.EC_Enemy, ActorType.AT_Hero);
                    else
                    {
                    }
                    // Starts from the attacker's own health ratio, so a hero is chosen only if its
                    // ratio is strictly lower; multiplying by 1.0f makes the division floating
                    // point. With the attacker at 50% and heroes at 80%, 30% and 0%, the 30% hero
                    // wins, since 0% is skipped as dead. If no hero is lower, the attacker itself
                    // is the target.
                    float minHppercent = (float)(mAttacker.GetProperty().mnHP * 1.0f / mAttacker.GetProperty().mnMaxHP);
                    Entity mintarget = mAttacker;
                    for (int i = 0; i < vActor.Count; i++)
                    {
                        float hppercent = (float)(vActor[i].GetProperty().mnHP * 1.0f / vActor[i].GetProperty().mnMaxHP);
                        if (minHppercent > hppercent && hppercent > 0)
                        {
                            minHppercent = hppercent;
                            mintarget = vActor[i];
                        }
                    }
                    mAllTargets.Add(mintarget);
                }
                else if (mSkillDB.TargetDesc == 6)
                {
                    List<Actor> vActor = null;
                    if (mSkillDB.Stand == 1)
                        vActor = ActorMgr.msInst.GetActors(mAttacker.GetSelfCamp() == EntityCamp.EC_Buddy ? EntityCamp.EC_Buddy : EntityCamp.EC_Enemy, ActorType.AT_Hero);
                    else if (mSkillDB.Stand == 2)
                        vActor = ActorMgr.msInst.GetActors(mAttacker.GetSelfCamp() == EntityCamp.EC_Enemy ? EntityCamp.EC_Buddy : EntityCamp.EC_Enemy, ActorType.AT_Hero);
                    else
                    {
                    }


                    // Dead heroes are filtered out first. Random.Range with int bounds excludes
                    // the upper bound, so every living hero is equally likely, and an empty list
                    // adds no target.
                    vActor = vActor.Where(actor => !actor.IsDie).ToList();
                    if (vActor.Count > 0)
                    {
                        Entity randomtarget = vActor[Random.Range(0, vActor.Count)];
                        mAllTargets.Add(randomtarget);
                    }
                }
                else
                {
                }
            }
            else if (mSkillDB.TargetBase == 3)
            {
                if (mSkillDB.TargetDesc == 1)
                {
                }
                else if (mSkillDB.TargetDesc == 2)
                {
                    float radius = (mSkillDB.DescParam[0] / 1000f) * Scene.GridSize;
                    int maxcnt = (mSkillDB.MaxCount == 0) ? 100000 : mSkillDB.MaxCount;
                    mAllTargets.AddRange(Scene.msInst.SearchCycle(mAttacker, mPriorTarget, mSkillDB.Stand, mSkillDB.TargetType, pos, radius, maxcnt));
                }
                else if (mSkillDB.TargetDesc == 3)
                {

                }
                else if (mSkillDB.TargetDesc == 4)
                {
                }
            }
            else
            {
            }
            // Set even when no branch matched, so an unsupported combination yields an empty list
            // for the rest of the cast.
            mbFetched = true;
        }
        return mAllTargets;
    }

    SkillConfig mSkillDB;
    ISkill pSkill;
    Entity mAttacker;
    Entity mSelactor;
    Vector3 mSelpos;
    /// <summary>
    /// Owned by this stage and returned by reference from FetchSkillTargets, so callers see it
    /// emptied on the next EnterStage.
    /// </summary>
    List<Entity> mAllTargets = new List<Entity>();
    private bool mbFetched;

    private Entity mPriorTarget;
}





/// <summary>
/// Hit-on stage that records the attacker, skill id and targets in a hurt-data object, runs the
/// damage balance and then hands the same targets to pSkill.Remain.
/// </summary>
public class StageHitOn_Immediate : IOneHit
{
    public StageHitOn_Immediate(ISkill skill, SkillConfig skilldb)
    {
        pSkill = skill;
        mSkillDB = skilldb;
        mobjHurt = new CSkillHurtData();
        mSkillHurt = new SkillHurt(this, mSkillDB);
    }


    public void EnterStage(Entity attacker, List<Entity> allTargets)
    {
        mAttacker = attacker;

        mAllTargets = allTargets;

        if (!string.IsNullOrEmpty(msBehitMusic))
        {

            Audio.msInst.PlayAudioEffect(msBehitMusic);

        }


        // The hurt data is filled before HurtBalance runs; SkillHurt was created with this stage,
        // and the data is exposed through GetSkillHurtData.
        mobjHurt.attacker = mAttacker;
        mobjHurt.skillid = pSkill.GetSkillId();
        mobjHurt.allTargets = allTargets;
        if (mSkillHurt != null)
        {
            mSkillHurt.HurtBalance();
        }

        // Remain is called whether or not a SkillHurt exists, with the stored attacker and
        // targets.
        Remain();

    }
    


    public void Remain()
    {
        pSkill.Remain(mAttacker, mAllTargets);
    }
    /// <summary>
    /// Hands out the stored hurt data as filled by the latest EnterStage.
    /// </summary>
    public void GetSkillHurtData(out CSkillHurtData hurt)
    {
        hurt = mobjHurt;
    }

    SkillConfig      mSkillDB;
    ISkill pSkill;
    Entity mAttacker;
    List<Entity> mAllTargets;
    CSkillHurtData mobjHurt;
    SkillHurt mSkillHurt;

    string msBehitMusic = string.Empty;

}



/// <summary>
/// Builds three fixed cubic Bezier curves from the origin to (1, 0, 0), sampled into polyline
/// pathways, and shares them through static fields so each is built at most once.
/// </summary>
public class _P2PCurveDB
{
	public _P2PCurveDB ()
	{
	}

	  private static int mSamplingRate = 10;
      static PolylinePathway mPolyLine1 = null;

        static Vector3 mPL1_P1 = new Vector3(0.3f, 0.108f, 0.0f);
        static Vector3 mPL1_P2 = new Vector3(0.68f, 0.09f, 0.0f);
        static PolylinePathway mPolyLine2 = null;
        static Vector3 mPL2_P1 = new Vector3(0.2f, 0.288f, 0.0f);
        static Vector3 mPL2_P2 = new Vector3(0.526f, 0.27f, 0.0f);
        static PolylinePathway mPolyLine3 = null;
        static Vector3 mPL3_P1 = new Vector3(0.305f, 0.554f, 0.0f);
        static Vector3 mPL3_P2 = new Vector3(0.575f, 0.571f, 0.0f);




       /// <summary>
       /// Maps numth 2, 3 and 4 to the first, second and third curve and builds each one on first
       /// request. Any other number logs an error and returns null. Because of the static caching,
       /// every caller gets the same pathway object.
       /// </summary>
       public static PolylinePathway GetBasePolyLine(int numth)
       {
           if (numth == 2)
           {
               if (mPolyLine1 == null)
               {
                   // The point count given to the pathway matches the length of the array
                   // GenerateBezer returns.
                   mPolyLine1 = new PolylinePathway(mSamplingRate + 1, GenerateBezer(Vector3.zero, mPL1_P1, mPL1_P2, Vector3.right));
               }
               return mPolyLine1;
           }
           else if (numth == 3)
           {
               if (mPolyLine2 == null)
               {
                   mPolyLine2 = new PolylinePathway(mSamplingRate + 1, GenerateBezer(Vector3.zero, mPL2_P1, mPL2_P2, Vector3.right));
               }
               return mPolyLine2;
           }
           else if (numth == 4)
           {
               if (mPolyLine3 == null)
               {
                   mPolyLine3 = new PolylinePathway(mSamplingRate + 1, GenerateBezer(Vector3.zero, mPL3_P1, mPL3_P2, Vector3.right));
               }
               return mPolyLine3;
           }
           Debug.LogError("Un-defined Bezier curve: " + numth);
           return null;
       }
        /// <summary>
        /// Samples the cubic Bezier formula at mSamplingRate + 1 evenly spaced t values from 0 to
        /// 1, so with 10 the result has 11 points, starting at P0 and ending at P3. At i = 5, t =
        /// 0.5, and the weights on P0 to P3 are 0.125, 0.375, 0.375 and 0.125.
        /// </summary>
        public static Vector3[] GenerateBezer(Vector3 P0, Vector3 P1, Vector3 P2, Vector3 P3)
    {
        Vector3[] ret = new Vector3[mSamplingRate + 1];
        for (int i = 0; i <= mSamplingRate; ++i)
        {
            float t = (float)i / (float)mSamplingRate;
            ret[i] = P0 * Mathf.Pow(1 - t, 3)
                + P1 * 3 * t * Mathf.Pow(1 - t, 2)
                + P2 * 3 * Mathf.Pow(t, 2) * (1 - t)
                + P3 * Mathf.Pow(t, 3);
        }
        return ret;
    }


}
