/// <summary>
/// The stats live in the native StructProperty block that the script allocated
/// (g_entity_malloc); these accessors read and write its fields.
/// </summary>
public partial class Property
{
    /// <summary>
    /// Level of the skill being cast; buffs take their level from it. No StructProperty field
    /// holds it.
    /// </summary>
    public int mnSkillLevel;

    /// <summary>
    /// Each accessor reads or writes one field of the block s points to and keeps no managed copy.
    /// A value set here is what the script reads at once, and a change the script makes shows on
    /// the next read.
    /// </summary>
    public unsafe uint mnGID { get { return s->gid; } set { s->gid = value; } }
    public unsafe int mnCamp { get { return s->camp; } set { s->camp = value; } }
    public unsafe int mnResId { get { return s->id; } set { s->id = value; } }
    public unsafe int mnLevel { get { return s->level; } set { s->level = value; } }
    /// <summary>
    /// mnHP, mnMaxHP and mnBaseMaxHP are three separate fields: setting the maximum neither clamps
    /// nor touches hp or hp_base.
    /// </summary>
    public unsafe int mnHP { get { return s->hp; } set { s->hp = value; } }
    public unsafe int mnMaxHP { get { return s->hp_max; } set { s->hp_max = value; } }
    public unsafe int mnBaseMaxHP { get { return s->hp_base; } set { s->hp_base = value; } }
    /// <summary>
    /// mnAD and mnMAP read the same ad and mp fields that mnAp chooses between. A write through
    /// either of them shows in mnAp whenever is_mp selects that field.
    /// </summary>
    public unsafe int mnAD { get { return s->ad; } set { s->ad = value; } }
    public unsafe int mnBaseAD { get { return s->ad_base; } set { s->ad_base = value; } }
    public unsafe int mnMAP { get { return s->mp; } set { s->mp = value; } }
    public unsafe int mnBaseMAP { get { return s->mp_base; } set { s->mp_base = value; } }
    public unsafe int mnDEF { get { return s->ar; } set { s->ar = value; } }
    public unsafe int mnMDEF { get { return s->mr; } set { s->mr = value; } }
    /// <summary>
    /// The property names differ from the block's field names (mnDuck is shanbi, mnCrit is baoji,
    /// mnRp is gongsu), so match them to the script by the field each accessor touches.
    /// </summary>
    public unsafe int mnDuck { get { return s->shanbi; } set { s->shanbi = value; } }
    public unsafe int mnCrit { get { return s->baoji; } set { s->baoji = value; } }
    public unsafe int mnCritMulti { get { return s->baojishanghai; } set { s->baojishanghai = value; } }
    public unsafe int mnBaseCritMulti { get { return s->baojishanghai_base; } set { s->baojishanghai_base = value; } }
    public unsafe int mnRp { get { return s->gongsu; } set { s->gongsu = value; } }
    public unsafe int mnBaseRp { get { return s->gongsu_base; } set { s->gongsu_base = value; } }
    public unsafe int mnAttackMinDis { get { return s->dist_att_min; } set { s->dist_att_min = value; } }
    public unsafe int mnAttackMaxDis { get { return s->dist_att_max; } set { s->dist_att_max = value; } }
    public unsafe int mnCommonSkill { get { return s->skill_common; } set { s->skill_common = value; } }
    public unsafe int DieEnergy { get { return s->jishahuinu; } set { s->jishahuinu = value; } }
    /// <summary>
    /// These flags are stored as bools in the block and pass through unchanged.
    /// </summary>
    public unsafe bool IsDie { get { return s->is_die; } set { s->is_die = value; } }
    public unsafe bool IsBaoHu { get { return s->is_baohu; } set { s->is_baohu = value; } }
    public unsafe bool CanMove { get { return s->can_move; } set { s->can_move = value; } }
    public unsafe bool CanAtk { get { return s->can_atk; } set { s->can_atk = value; } }

    /// <summary>
    /// Ad or Mp (AttackType names): which attack stat the unit uses.
    /// </summary>
    public unsafe string mnAttackType { get { return (s->is_mp ? AttackType.Mp : AttackType.Ad).ToString(); } set { s->is_mp = value == AttackType.Mp.ToString(); } }

    /// <summary>
    /// The attack stat of the unit's attack type: AD, or magic power.
    /// </summary>
    public unsafe int mnAp { get { return s->is_mp ? s->mp : s->ad; } set { if (s->is_mp) s->mp = value; else s->ad = value; } }
    /// <summary>
    /// The immunities are bools exposed as ints: a read gives 1 or 0, and any nonzero write sets
    /// the flag, so setting 5 and reading back gives 1.
    /// </summary>
    public unsafe int AdImmune { get { return s->mianyi_ad ? 1 : 0; } set { s->mianyi_ad = value != 0; } }
    public unsafe int ApImmune { get { return s->mianyi_mp ? 1 : 0; } set { s->mianyi_mp = value != 0; } }
}

public partial class AProperty
{
    /// <summary>
    /// AProperty's accessors follow the same pattern on its own s. Current and base speed are kept
    /// in separate fields (yisu and yisu_base), so changing mnSp leaves mnBaseSp as it was.
    /// </summary>
    public unsafe int mnSp { get { return s->yisu; } set { s->yisu = value; } }
    public unsafe int mnBaseSp { get { return s->yisu_base; } set { s->yisu_base = value; } }
    public unsafe int mnCurEnergy { get { return s->nuqi; } set { s->nuqi = value; } }
    public unsafe int mnEnergyRS { get { return s->nuqi_huifu_speed; } set { s->nuqi_huifu_speed = value; } }
    public unsafe int mnEnergySkill { get { return s->skill_nuqi; } set { s->skill_nuqi = value; } }
    public unsafe int mnEnergyLevel { get { return s->skill_nuqi_level; } set { s->skill_nuqi_level = value; } }
    public unsafe int ShieldHp { get { return s->hp_hudun; } set { s->hp_hudun = value; } }
    public unsafe bool mbRemote { get { return s->is_remote; } set { s->is_remote = value; } }
}

public partial class BProperty
{
    /// <summary>
    /// BProperty's accessors follow the same pattern. The three sizes are separate fields, and none
    /// is derived from the others here.
    /// </summary>
    public unsafe int grassSize { get { return s->size_grass; } set { s->size_grass = value; } }
    public unsafe int baseSize { get { return s->size_base; } set { s->size_base = value; } }
    public unsafe int expendSize { get { return s->size_expend; } set { s->size_expend = value; } }
    public unsafe int timePassed { get { return s->time_passed; } set { s->time_passed = value; } }
    /// <summary>
    /// mRow is stored in x and mCol in y: for a building at row 3, column 7, x holds 3 and y holds
    /// 7.
    /// </summary>
    public unsafe int mRow { get { return s->x; } set { s->x = value; } }
    public unsafe int mCol { get { return s->y; } set { s->y = value; } }
    public unsafe int mnDestroyRate { get { return s->rate_destroy; } set { s->rate_destroy = value; } }
}
