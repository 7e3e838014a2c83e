/*
 * Base for every placed unit in the scene, tying together its property record (id, camp, HP, death
 * flag), animation, grid-based target search, damage and healing, and buff handling, which is
 * passed on to an EState. Init fills the properties, creates the state and registers the entity by
 * id in the static map; OnDestroy removes it. Once the resource is loaded, OnResReadyCallBack sets
 * up the animation and the Base and Anchor nodes and announces the load. Damage flows through
 * DoHurt to Die or Hurt, which notify the death and HP listeners.
 */
using UnityEngine;
using System.Diagnostics;
using static Config;
using System.Collections.Generic;
using System;

public abstract class Entity : ResObject
{
    /// <summary>
    /// Every initialized entity, keyed by its id; entries are added in Init and removed in
    /// OnDestroy.
    /// </summary>
    public static Dictionary<uint, Entity> map = new Dictionary<uint, Entity>();

    public EntityType mEntityType;

    protected EState mEState;

    protected SGrid mOriSGrid;

    protected SGrid mCurSGrid;

    private ResReadyCallBack pOnResReady;

    private Anim mAnim;

    private Vector3 mVecDir;

    /// <summary>
    /// Set in Awake to the Entity component on the same object; PopInfo uses it.
    /// </summary>
    private Entity mEntity;

    /// <summary>
    /// Called once on death, then cleared in Die.
    /// </summary>
    public Action<Entity> mListener_Die;

    /// <summary>
    /// Receives maximum HP and then current HP after damage or healing.
    /// </summary>
    public Action<int, int> mListener_HpUpdate;

    public Transform entityBase;
    public Transform anchorRoot;

    public bool PassviseCool;
    public bool PassviseUse;

    #region 属性
    //方向
    protected int mDir = 1;
    //当前所在的格子坐标
    private Vector2 tGrid = Vector2.zero;
    //格子尺寸
    private int tGSize;
    //搜索步长
    private int tSSize;
    //行
    private int tRow;
    //列
    private int tCol;

    /// <summary>
    /// Id and camp live in the property record, so these work only once a subclass GetProperty
    /// returns one.
    /// </summary>
    protected uint mnEntityId
    {
        get
        {
            return GetProperty().mnGID;
        }
        set
        {
            GetProperty().mnGID = value;
        }
    }

    protected EntityCamp mEntityCamp
    {
        get
        {
            return (EntityCamp)GetProperty().mnCamp;
        }
        set
        {
            GetProperty().mnCamp = (int)value;
        }
    }

    public bool IsDie
    {
        get
        {
            return GetProperty().IsDie;
        }
        set 
        {
            GetProperty().IsDie = value;
        }
    }
    #endregion

    #region unity3d
    protected override void Awake()
    {
        base.Awake();
        mEntity = gameObject.GetComponent<Entity>();
        mResType = ResType.RT_Asset;
        mTrans = transform;

        // State and grids start empty; Init creates the state, and the buff and attack checks fall
        // back to defaults while it is null.
        mEState = null;

        mOriSGrid = null;
        mCurSGrid = null;
    }

    protected override void Start()
    {
        base.Start();
        pOnResReady = new ResReadyCallBack(OnResReadyCallBack);
        // Animation and anchors are set up only after the resource reports that it is ready.
        AddResReadyCallBack(pOnResReady);
    }

    protected override void Update()
    {
        base.Update();
    }

    protected override void OnDestroy()
    {
        // Removes the entry by the current id, which must match the id used in Init for the entry
        // to go.
        map.Remove(mnEntityId);
        base.OnDestroy();
    }
    #endregion

    #region ResObject
    /// <summary>
    /// Returns null until OnResReadyCallBack has found the Anchor node.
    /// </summary>
    public Transform GetPointedAnchor(string anchorName)
    {
        if (anchorRoot != null)
        {
            return anchorRoot.FindChild(anchorName);
        }
        return null;
    }

    public override void SetRes(int resid)
    {
        base.SetRes(resid);
    }
    #endregion

    /// <summary>
    /// FillProp must run first because the map key reads the id from the property record.
    /// </summary>
    protected void Init()
    {
        FillProp();

        mEState = new EState();
        mEState.Init(this);

        map[mnEntityId] = this;
    }
    protected virtual void FillProp() { }

    protected virtual ClickFriendsConfig GetZanProperty()
    {
        int id = Dradetix.Instance.QueryFriendZanCfgID(mEntityCamp);
        return Config.ClickFriends[id];
    }

    protected virtual int[] GetTalentProperty()
    {
        return null;
    }

    #region 阵营
    /// <summary>
    /// 获取相对的阵营(可用于索敌)
    /// </summary>
    /// <returns></returns>
    public EntityCamp GetOpposedCamp()
    {
        if (mEntityCamp == EntityCamp.EC_Buddy)
        {
            return EntityCamp.EC_Enemy;
        }
        else if (mEntityCamp == EntityCamp.EC_Enemy)
        {
            return EntityCamp.EC_Buddy;
        }
        else
        {
            // An unknown camp is logged, and EC_Buddy is returned.
            UnityEngine.Debug.LogError("Unknown EntityCamp: " + mEntityCamp);
        }
        return EntityCamp.EC_Buddy;
    }

    /// <summary>
    /// 获得敌人所在的基地
    /// </summary>
    /// <returns></returns>
    public EntityCamp GetEnemyCamp()
    {
        // Unlike GetOpposedCamp, any camp other than EC_Buddy, unknown ones included, yields
        // EC_Buddy without logging.
        return GetSelfCamp() == EntityCamp.EC_Buddy ? EntityCamp.EC_Enemy : EntityCamp.EC_Buddy;
    }

    /// <summary>
    /// 获得本身所在的阵营
    /// </summary>
    /// <returns></returns>
    public EntityCamp GetSelfCamp()
    {
        return mEntityCamp;
    }
    #endregion

    #region 实体类型
    public EntityType GetEntityType()
    {
        return mEntityType;
    }
    #endregion

    #region 技能
    /// <summary>
    /// The base versions report no skill and an invalid id; they are virtual so subclasses can
    /// supply one.
    /// </summary>
    public virtual bool GetCommonSkill(out int skillid)
    {
        skillid = Utility._InValidId;
        return false;
    }

    public virtual bool GetEnergySkill(out int skillid)
    {
        skillid = Utility._InValidId;
        return false;
    }

    public virtual bool GetPassiveSkill(out int skillid)
    {
        skillid = Utility._InValidId;
        return false;
    }

    public virtual bool GetHitPassiveSkill(out int skillid, int hurt)
    {
        skillid = Utility._InValidId;
        return false;
    }

    public virtual bool GetTalentSkill(out int skillid)
    {
        skillid = Utility._InValidId;
        return false;
    }

    public virtual void CastSkill(int skillid)
    {
    }
    #endregion

    #region 搜敌索敌
    /// <summary>
    /// 获得搜索所需数据
    /// </summary>
    /// <param name="minseg"></param>
    /// <param name="maxseg"></param>
    /// <param name="tgrids"></param>
    public void GetSearchData(int minseg, int maxseg, List<SGrid> tgrids)
    {
        // Centre cell of the footprint: the grid is the lower-left cell, shifted by half the
        // footprint size.
        tGrid = GetGrid();

        tGSize = 0;
        tSSize = 0;
        GetSegs(out tGSize, out tSSize);
        tRow = (int)tGrid.x + tGSize / 2;
        tCol = (int)tGrid.y + tGSize / 2;

        // Clamps the inner radius to at least half the footprint and at most the outer radius; the
        // parameters are copies, so callers see no change.
        minseg = Mathf.Max(minseg, tGSize / 2);
        minseg = Mathf.Min(minseg, maxseg);
        maxseg = Mathf.Max(minseg, maxseg);

        // Scans the square of radius maxseg around the centre and skips cells strictly inside
        // minseg; with footprint 2, minseg 0 and maxseg 3, minseg becomes 1, 49 cells are scanned
        // and only the centre is skipped.
        for (int i = tRow - maxseg; i <= tRow + maxseg; i++)
        {
            for (int j = tCol - maxseg; j <= tCol + maxseg; j++)
            {
                if (i > tRow - minseg && i < tRow + minseg && j > tCol - minseg && j < tCol + minseg)
                {
                    continue;
                }

                SGrid tSG = Scene.msInst.GetSGrid(i, j);

                // Only existing cells that hold a building or an actor are appended; the list is
                // not cleared first.
                if (tSG != null && (tSG.HasBuilding() || tSG.HasActor()) )
                {
                    tgrids.Add(tSG);
                }
            }
        }
    }

    /// <summary>
    /// 获取范围攻击的索敌数据(表现和真实应用上有一定出入，所以用新的一套数据来处理)
    /// </summary>
    /// <param name="attackmindis"></param>
    /// <param name="attackmaxdis"></param>
    /// <param name="ssize"></param>
    public virtual void GetAttackData(out int attackmindis, out int attackmaxdis, out int ssize)
    {
        attackmindis = 0;
        attackmaxdis = 0;
        ssize = 0;
    }

    /// <summary>
    /// 获取攻击间隔
    /// </summary>
    /// <param name="atkinterval"></param>
    public virtual void GetAttackData(out float atkinterval)
    {
        Property tProp = GetProperty();
        // mnRp is read in thousandths of attacks per second: 1000 gives a 1 s interval, and 2000
        // gives 0.5 s.
        atkinterval = 1f / ((float)tProp.mnRp * 1f / 1000f);
    }

    /// <summary>
    /// 获得格子
    /// </summary>
    /// <param name="gsize"></param>
    /// <param name="ssize"></param>
    public virtual void GetSegs(out int gsize, out int ssize)
    {
        gsize = 0;
        ssize = 0;
    }
    #endregion

    #region 挂接点
    public Transform GetTrans()
    {
        return mTrans;
    }
    #endregion

    #region 伤害及治疗
    /// <summary>
    /// Actors spend their shield first: a shield of 30 fully absorbs 20 damage and keeps 10, while
    /// 50 damage breaks it, lets 20 through and removes buff 17.
    /// </summary>
    public virtual void DoHurt(int hurt, Entity attacker = null)
    {
        Property mp = GetProperty();
        if (GetEntityType() == EntityType.ET_Actor)
        {
            AProperty tap = (AProperty)mp;
            if (tap.ShieldHp >= hurt && hurt != 0)
            {
                PopInfo("吸收伤害" + hurt);
                tap.ShieldHp -= hurt;
                hurt = 0;
            }
            else
            {
                if (tap.ShieldHp != 0)
                {
                    UnityEngine.Debug.Log("破盾");
                    hurt -= tap.ShieldHp;
                    tap.ShieldHp = 0;
                    RemoveBuff(17);
                }
            }
        }

        // HP is clamped at zero; a kill runs Die and lets the attacker gain energy, and any other
        // hit runs Hurt to notify the HP listeners.
        mp.mnHP -= hurt;
        if (mp.mnHP <= 0)
        {
            mp.mnHP = 0;
            Die();

            if (attacker != null)
            {
                attacker.UpdateEnergy(this, GetEntityType());
            }
        }
        else
        {
            Hurt();
        }
    }

    public virtual void UpdateEnergy(Entity entity, EntityType entityType) { }

    public virtual void DoHeal(int heal)
    {
        Property mp = GetProperty();

        // Healing is capped at maximum HP: 90 of 100 healed by 25 ends at 100.
        mp.mnHP = Mathf.Min(mp.mnMaxHP, mp.mnHP + heal);
        NotifyHpUpdate();
    }
    #endregion

    #region 实体基本信息
    /// <summary>
    /// 服务器唯一编号(用于服务器定位同步和客户端实体关联)
    /// </summary>
    /// <returns></returns>
    public uint GetEntityId()
    {
        return mnEntityId;
    }

    /// <summary>
    /// Changing the id after Init leaves the map entry under the old id.
    /// </summary>
    public void SetEntityID(int id)
    {
        mnEntityId = (uint)id;
    }

    /// <summary>
    /// The base returns null; every property-backed member here depends on a subclass override.
    /// </summary>
    public virtual Property GetProperty()
    {
        return null;
    }
    #endregion

    #region 空间位置
    public Vector3 GetPosition()
    {
        if (mTrans == null)
        {
            return Vector3.zero;
        }
        return mTrans.position;
    }

    public virtual void SetPosition(Vector3 pos) { }

    /// <summary>
    /// Footprint centre in world space: position plus half the footprint in x and z, so footprint 3
    /// shifts by 1.5 grid sizes.
    /// </summary>
    public Vector3 GetSkillPosition()
    {
        int tGSize = 0, tSSize = 0;
        GetSegs(out tGSize, out tSSize);

        Vector3 pos = GetPosition();
        pos.x += tGSize / 2f * Scene.GridSize;
        pos.z += tGSize / 2f * Scene.GridSize;
        return pos;
    }

    /// <summary>
    /// 这个格子是实体的尺寸的左下角格子
    /// </summary>
    /// <returns></returns>
    public Vector2 GetGrid()
    {
        if (mCurSGrid != null)
        {
            return mCurSGrid.GetGrid();
        }
        return Vector2.zero;
    }

    public virtual void SetGrid(Vector2 gridPos) { }
    #endregion

    #region 本体类型
    public virtual bool IsBPBing()
    {
        return false;
    }

    public virtual bool IsMJXWei()
    {
        return false;
    }

    public virtual bool IsLiShi()
    {
        return false;
    }

    public virtual bool IsCiKe()
    {
        return false;
    }

    public virtual bool IsHero()
    {
        return false;
    }

    public virtual bool IsHeroTower()
    {
        return false;
    }

    public virtual bool IsResBuilding()
    {
        return false;
    }

    public virtual bool IsWall()
    {
        return false;
    }
    #endregion

    #region 状态
    /// <summary>
    /// 是否可以被搜索到
    /// </summary>
    /// <returns></returns>
    public bool CanBeSearched()
    {
        // With the base IsAlive, these checks reduce to it, so a protected entity cannot be found,
        // hit or healed.
        return IsAlive();
    }

    /// <summary>
    /// 是否可以被打击
    /// </summary>
    /// <returns></returns>
    public bool CanBeHurt()
    {
        return IsAlive();
    }

    /// <summary>
    /// 是否可以被治疗
    /// </summary>
    /// <returns></returns>
    public bool CanBeHeal()
    {
        return IsAlive();
    }

    /// <summary>
    /// 是否可以移动
    /// </summary>
    public virtual bool CanMove()
    {
        return IsAlive();
    }

    /// <summary>
    /// Attacks are allowed while there is no state, before Init; after that EState decides.
    /// </summary>
    public virtual bool CanCommonAttack()
    {
        if (mEState != null)
        {
            return mEState.CanCommonAttack();
        }
        return true;
    }

    public virtual bool CanSkillAttack()
    {
        if (mEState != null)
        {
            return mEState.CanSkillAttack();
        }
        return true;
    }

    public virtual void SetProtection(bool flag)
    {
        isProtection = flag;
    }

    private bool isProtection {
        get {
            return GetProperty().IsBaoHu;
        }
        set {
            GetProperty().IsBaoHu = value;
        }
    }

    protected virtual bool IsAlive()
    {
        Property tProp = GetProperty();
        bool yesDie = !IsDie && tProp.mnHP > 0;
        // While protected, the entity counts as not alive whatever its HP; otherwise it needs the
        // death flag clear and HP above zero.
        return isProtection? !isProtection : yesDie;
    }
    #endregion

    #region 动画
    public void PlayAnimation(string anim)
    {
        if (mAnim != null)
        {
            mAnim.Play(anim);
        }
    }

    public void PlayAnimation(AnimId ai)
    {
        PlayAnimation(ai, mDir);
    }

    public void PlayAnimation(AnimId ai, Entity target)
    {
        if (target != null)
        {
            PlayAnimation(ai, target.GetSkillPosition());
        }
    }

    /// <summary>
    /// Facing changes only for a non-zero offset from the skill position, so a target at the same
    /// point keeps the old direction.
    /// </summary>
    public void PlayAnimation(AnimId ai, Vector3 pos)
    {
		Vector3 vec = pos - GetSkillPosition();
		if (vec.sqrMagnitude > float.Epsilon)
        {
            mDir = Vector2Direction(vec);
			mVecDir = vec;
        }
        PlayAnimation(ai);
    }

    public void PlayAnimation(AnimId ai, int direction)
    {
        if (mAnim != null)
        {
            string anim = string.Empty;
            // Clip names are the action plus the direction number, such as Attack3; Idle has no
            // suffix and resets the direction to 1.
            mDir = direction;

            if (ai == AnimId.AI_Idle)
            {
                anim = "Idle";
                mDir = 1;
            }
            else if (ai == AnimId.AI_Attack)
            {
                anim = "Attack" + mDir;
            }
            else if (ai == AnimId.AI_SkillAttack)
            {
                anim = "Skill" + mDir;
            }
            else if (ai == AnimId.AI_Walk)
            {
                anim = "Walk" + mDir;
            }
            else if (ai == AnimId.AI_Stand)
            {
                anim = "Stand" + mDir;
            }
            else if (ai == AnimId.AI_Jump)
            {
                anim = "Jump" + mDir;
            }
            else if (ai == AnimId.AI_Die)
            {
                anim = "Die" + mDir;
            }
            else
            {
                // An unknown id is logged, and an empty clip name is still played.
                UnityEngine.Debug.LogError("Unknown AnimId: " + ai);
            }

            if (mAnim != null)
            {
                mAnim.Play(anim);
            }
        }
    }

    public int GetDirection()
    {
        return mDir;
    }

	public Vector3 GetVecDirection()
	{
		return mVecDir;
	}

    /// <summary>
    /// The base returns 0, which gives clip names such as Attack0 unless this is overridden.
    /// </summary>
    protected virtual int Vector2Direction(Vector3 vec)
    {
        return 0;
    }

    /// <summary>
    /// Splits the horizontal plane into dnum sectors centred on directions measured from +x, with
    /// angles growing toward -z, and numbers them from start, wrapping past dnum back to 1. For
    /// dnum 8 and start 1, a vector along -z gives angle 90, shifted by half a sector (22.5) to
    /// 112.5, area 2 and direction 3.
    /// </summary>
    protected int Vector2Direction(Vector3 vec, int start, int dnum)
    {
        vec.y = 0f;
        vec.Normalize();

        float angle = Vector3.Angle(Vector3.right, vec);
        // Vector3.Angle returns 0 to 180, so vectors with positive z are mirrored into the 180 to
        // 360 range.
        if (vec.z > 0f)
        {
            angle = 360f - angle;
        }

        float delta = 360f / (dnum * 2f);
        angle = (angle + delta) >= 360f ? angle + delta - 360f : angle + delta;
        int area = (int)(angle / (delta * 2));
        // Values above dnum wrap: area + start equal to dnum + 1 maps to 1, and dnum + 2 maps to
        // 2.
        int dir = ((area + start) % (dnum + 1)) + (((area + start) / (dnum + 1)) > 0 ? 1 : 0);
        return dir;
    }
    #endregion

    public virtual void OnResReadyCallBack()
    {
        if (mResGO != null)
        {
            // A new Anim component is added on each call, and the animation style depends on
            // whether the Base node carries a tk2dSpriteAnimator.
            mAnim = gameObject.AddComponent<Anim>();
            Transform tAnim = Utility.msInst.FindNode(mResGO.transform, "Base");
            tk2dSpriteAnimator tSpriteAnim = tAnim.GetComponent<tk2dSpriteAnimator>();

            if (tSpriteAnim == null)
            {
                mAnim.SetAnimData(AnimStyle.AS_Sprite, null);
            }
            else
            {
                mAnim.SetAnimData(AnimStyle.AS_Animator, tSpriteAnim);
            }
            
            // Base and Anchor are looked up under the first child; a missing one is only logged.
            entityBase = transform.GetChild(0).FindChild("Base");
            if (entityBase == null)
            {
                UnityEngine.Debug.LogError("This building has no base!");
            }
            anchorRoot = transform.GetChild(0).FindChild("Anchor");
            if (anchorRoot == null)
            {
                UnityEngine.Debug.LogError("This building has no anchor!");
            }
        }
        else
        {
            UnityEngine.Debug.LogError("OnResReadyCallBack: mResGo is null");
        }
        // The load event is sent even when the resource is missing.
        Events.msInst.DispatchEvent(enumGameEvent.GE_ObjLoadFinish, mnEntityId);
    }

    #region BUFF
    /// <summary>
    /// Buff calls are forwarded to the state and ignored before Init.
    /// </summary>
    public void AddBuff(int buffid, Entity attacker)
    {
        if (mEState != null)
        {
            mEState.AddBuff(buffid, attacker);
        }
    }

    public void RemoveBuff(int buffid)
    {
        if (mEState != null)
        {
            mEState.RemoveBuff(buffid);
        }
    }


    public void ClearBuff()
    {
        if (mEState != null)
        {
            mEState.ClearBuff();
        }
    }


    /// <summary>
    /// Called by Buff.Exit after its own cleanup.
    /// </summary>
    public void _RmBuff(int buffid)
    {
        if (mEState != null)
        {
            mEState._RmBuff(buffid);
        }
    }
    #endregion

    #region 死亡及受伤
    /// <summary>
    /// Sets the death flag, clears buffs, notifies the HP listeners through Hurt, then fires and
    /// drops the death listener so it runs at most once per assignment.
    /// </summary>
    public virtual void Die()
    {
        IsDie = true;
        ClearBuff();
        Hurt();
        if (mListener_Die != null)
        {
            mListener_Die(this);
        }
        mListener_Die = null;
    }

    public virtual void Hurt()
    {
        NotifyHpUpdate();
    }

    private void NotifyHpUpdate()
    {
        if (mListener_HpUpdate != null)
        {
            Property mp = GetProperty();
            mListener_HpUpdate(mp.mnMaxHP, mp.mnHP);
        }
    }
    #endregion

    #region TeemoTool
    /// <summary>
    /// 获取一个随机数
    /// </summary>
    /// <param name="precent">几率</param>
    /// <returns></returns>
    public bool GetPrecent(int precent)
    {
        // Random.Range with ints excludes the upper bound, so n is 1 to 100: 30 succeeds 30% of
        // the time, 0 never succeeds, and 100 or more always does.
        int n = UnityEngine.Random.Range(1, 101);
        return n <= precent ? true : false;
    }
    #endregion

    #region Other
    /// <summary>
    /// The number rises over the target: a heal (hitDoing 2) as a gain, anything else as a loss.
    /// </summary>
    public void PopupHpText(Entity target, int hp, int hitDoing)
    {
        // Adds a BloodPopUp to the target on first use.
        BloodPopUp bloodPopUp = target.GetComponent<BloodPopUp>();
        if (bloodPopUp == null)
        {
            bloodPopUp = target.gameObject.AddComponent<BloodPopUp>();
        }
        bloodPopUp.PopUpBlood(hitDoing == (int)TipNumConfig.NORMAL_HEAL ? Mathf.Abs(hp) : -Mathf.Abs(hp));
    }

    /// <summary>
    /// 显示额外信息
    /// </summary>
    public void PopInfo(string Msg, int popId = 1)
    {
        // Uses the entity component found in Awake and adds an InfoPop on first use.
        InfoPop infoPop = mEntity.GetComponent<InfoPop>();
        if (infoPop == null)
        {
            infoPop = mEntity.gameObject.AddComponent<InfoPop>();
        }
        infoPop.ShowInfo(Msg, popId);
    }
    #endregion
}
