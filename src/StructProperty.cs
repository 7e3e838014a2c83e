/// <summary>
/// Mutable value type holding one combat unit's numbers: gid, camp and id, x and y, paired current
/// and _base values (hp, ad, mp, ar, mr, gongsu, yisu, baojishanghai), skill ids with levels, nuqi
/// settings, per-frame output totals, and bool state flags. Being a struct, assigning it or passing
/// it by value copies every field, so changing the copy leaves the original untouched; write the
/// changed copy back when an update must persist. A new instance has all numbers 0 and all flags
/// false.
/// </summary>
public struct StructProperty
{
    public uint gid;
    public int camp;
    public int id;
    public int x;
    public int y;
    public int hp;
    public int hp_base;
    public int hp_max;
    public int hp_hudun;

    public int ad;
    public int ad_base;

    public int mp;
    public int mp_base;

    public int level;

    public int dist_att_min;
    public int dist_att_max;

    public int ar;
    public int ar_base;

    public int mr;
    public int mr_base;

    public int shanbi;
    public int mingzhong;
    public int baoji;
    public int kangbao;
    public float mianshang;
    public float yishang;

    public int gongsu;
    public int gongsu_base;
    public int yisu;
    public int yisu_base;

    public int skill_common;
    public int skill_nuqi;
    public int skill_nuqi_level;
    public int skill_hejiji;
    public int skill_hejiji_level;

    //技能伤害
    public float jinengshanghai;
    public float jinengjianzhushanhai;

    //暴击伤害
    public int baojishanghai_base;
    public int baojishanghai;

    public int nuqi_jisha_jianzhu;
    public int nuqi_huifu_speed;
    public int nuqi;
    public int nuqi_init;


    public int jishahuinu;
    public int shifanghuinu;
    public int zhiliaoxiaoguo;

    //hit伤害数值 //每隔200ms  就加一次伤害
    public int hit_doing;

    public int shuchu_hurt;//在一帧内对目标造成的总伤害
    public int shuchu_heal;//在一帧内对目标造成的治疗量

    public int rate_destroy;

    public int time_passed;//当前正常生存时间

    public int size_grass;
    public int size_base;

    public int size_expend;//性能的补充 //扩大多少倍 最小为 1/size_expend 默认1

    public bool is_remote;
    public bool is_mp;//范围
    public bool is_die;
    public bool is_baohu;
    public bool can_move;
    public bool can_atk;
    public bool mianyi_ad;
    public bool mianyi_mp;
}
