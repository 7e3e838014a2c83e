/*
 * Declares a flat table of public static string fields on the nested class Config.textConfig, and
 * each field's initial value is spelled exactly like the field's own name. A caller therefore
 * writes Config.textConfig.UI_Shop and receives the text "UI_Shop", and the compiler checks the
 * field name where a hand-typed literal would go unchecked. No method reads, builds or transforms
 * these values here, so there is no control flow and no call order to respect. C# runs static
 * field initializers before any static field of the class is first read. The fields are neither
 * const nor readonly, so an assignment made anywhere changes the value every later reader sees.
 */
using UnityEngine;

public partial class Config
{

    public partial class textConfig
    {
        
        //建筑物名称
        public static string TID_NaturalObject_shitou1 = "TID_NaturalObject_shitou1";//小石头
        /// <summary>
        /// The shitou entries form a numbered run whose digit is part of both name and value.
        /// "TID_NaturalObject_shitou2" is a different string from "TID_NaturalObject_shitou1", and
        /// C# compares strings ordinally when it tests them with ==. None of the TID_NaturalObject
        /// entries has an "_info" partner, unlike the Decoration, Trap and Building entries further
        /// down.
        /// </summary>
        public static string TID_NaturalObject_shitou2 = "TID_NaturalObject_shitou2";//中石头
        public static string TID_NaturalObject_shitou3 = "TID_NaturalObject_shitou3";//方形石头
        public static string TID_NaturalObject_shitou4 = "TID_NaturalObject_shitou4";//方形沙地裂石纹
        /// <summary>
        /// The zhiwu run goes from 1 to 9 with no gaps. The trailing comments list several things
        /// per entry, but each field still holds exactly one value, its own name. One key cannot
        /// tell those listed things apart. Any split would need new fields, each with its own
        /// name-equal literal.
        /// </summary>
        public static string TID_NaturalObject_zhiwu1 = "TID_NaturalObject_zhiwu1";//白柳树    白天棵白杨    白天棵胡杨2
        public static string TID_NaturalObject_zhiwu2 = "TID_NaturalObject_zhiwu2";//白天棵树    白天棵树2     小三角形绿色帐篷
        public static string TID_NaturalObject_zhiwu3 = "TID_NaturalObject_zhiwu3";//白天棵树3   白天棵树4   橙色帐篷
        public static string TID_NaturalObject_zhiwu4 = "TID_NaturalObject_zhiwu4";//白天坟土郁金香花  适中的青草地带小野草1   绿色帐篷
        public static string TID_NaturalObject_zhiwu5 = "TID_NaturalObject_zhiwu5";//白天青草坡有毛的刺藤植物  留空地多的桃树和沙棘树丛  朝上的沙棘树
        public static string TID_NaturalObject_zhiwu6 = "TID_NaturalObject_zhiwu6";//白天沙柳树   树根盘绕的柳树    向左下弯的树
        public static string TID_NaturalObject_zhiwu7 = "TID_NaturalObject_zhiwu7";//碧梧桐    密集的沙枣树
        public static string TID_NaturalObject_zhiwu8 = "TID_NaturalObject_zhiwu8";//白天是几株胖矮的树木  沙漠地区杆部呈白色的胡杨树
        public static string TID_NaturalObject_zhiwu9 = "TID_NaturalObject_zhiwu9";//沙枣树
        /// <summary>
        /// The feixu run goes from 1 to 6 and the mutou run below it from 1 to 3. As with every
        /// field here, renaming one through an IDE refactoring changes only the identifier. The
        /// literal keeps the old spelling unless it is edited by hand, and then name and value no
        /// longer match.
        /// </summary>
        public static string TID_NaturalObject_feixu1 = "TID_NaturalObject_feixu1";//白天3根方形木材
        public static string TID_NaturalObject_feixu2 = "TID_NaturalObject_feixu2";//白天草木  白天方框的篱笆  白天木材1   白天木材2
        public static string TID_NaturalObject_feixu3 = "TID_NaturalObject_feixu3";//白天木材3根圆柱体水泥  白天石板
        public static string TID_NaturalObject_feixu4 = "TID_NaturalObject_feixu4";//白天木箱已经空了   木推车
        public static string TID_NaturalObject_feixu5 = "TID_NaturalObject_feixu5";//白天兽皮帐篷   白天装准备工作2
        public static string TID_NaturalObject_feixu6 = "TID_NaturalObject_feixu6";//蛋  木头柱子  栅栏    草堆
        /// <summary>
        /// Trailing comments on these mutou lines are free text and the compiler ignores them. Only
        /// the quoted literal reaches callers, so editing a comment changes nothing at runtime.
        /// </summary>
        public static string TID_NaturalObject_mutou1 = "TID_NaturalObject_mutou1";//长短从考验木建筑
        public static string TID_NaturalObject_mutou2 = "TID_NaturalObject_mutou2";//长短从考验木建筑2        写板
        public static string TID_NaturalObject_mutou3 = "TID_NaturalObject_mutou3";//长木箱              装备工作
        /// <summary>
        /// From here the Decoration, Trap and Building keys come in pairs: a base key, then the
        /// same text with "_info" appended. The pairing exists only in the spelling. Nothing in the
        /// class links the two fields, and adding one half of a pair does not create the other.
        /// </summary>
        public static string TID_Decoration_huoju = "TID_Decoration_huoju";
        public static string TID_Decoration_huoju_info = "TID_Decoration_huoju_info";
        /// <summary>
        /// Every Decoration pair follows the same two-line shape. When adding a new one, both
        /// literals must be spelled out in full, because C# offers no way here to derive the
        /// "_info" value from the base field.
        /// </summary>
        public static string TID_Decoration_zhangu = "TID_Decoration_zhangu";
        public static string TID_Decoration_zhangu_info = "TID_Decoration_zhangu_info";
        public static string TID_Decoration_weiqi = "TID_Decoration_weiqi";
        public static string TID_Decoration_weiqi_info = "TID_Decoration_weiqi_info";
        public static string TID_Decoration_shuqi = "TID_Decoration_shuqi";
        public static string TID_Decoration_shuqi_info = "TID_Decoration_shuqi_info";
        public static string TID_Decoration_wuqi = "TID_Decoration_wuqi";
        public static string TID_Decoration_wuqi_info = "TID_Decoration_wuqi_info";
        /// <summary>
        /// The ceshi pair is declared like the others. Its values are "TID_Decoration_ceshi" and
        /// "TID_Decoration_ceshi_info", and they take part in lookups or comparisons exactly like
        /// any other key.
        /// </summary>
        public static string TID_Decoration_ceshi = "TID_Decoration_ceshi";
        public static string TID_Decoration_ceshi_info = "TID_Decoration_ceshi_info";
        public static string TID_Decoration_zhanxiang = "TID_Decoration_zhanxiang";
        public static string TID_Decoration_zhanxiang_info = "TID_Decoration_zhanxiang_info";
        public static string TID_Decoration_daobing = "TID_Decoration_daobing";
        public static string TID_Decoration_daobing_info = "TID_Decoration_daobing_info";
        public static string TID_Decoration_zhanma = "TID_Decoration_zhanma";
        public static string TID_Decoration_zhanma_info = "TID_Decoration_zhanma_info";
        public static string TID_Decoration_hubaoqi = "TID_Decoration_hubaoqi";
        public static string TID_Decoration_hubaoqi_info = "TID_Decoration_hubaoqi_info";
        public static string TID_Decoration_shuijing = "TID_Decoration_shuijing";
        public static string TID_Decoration_shuijing_info = "TID_Decoration_shuijing_info";
        /// <summary>
        /// There are three Trap pairs: huoyan, yaoshu and leiji. Each keeps the base and "_info"
        /// layout used by the Decoration entries above.
        /// </summary>
        public static string TID_Trap_huoyan = "TID_Trap_huoyan";
        public static string TID_Trap_huoyan_info = "TID_Trap_huoyan_info";
        public static string TID_Trap_yaoshu = "TID_Trap_yaoshu";
        public static string TID_Trap_yaoshu_info = "TID_Trap_yaoshu_info";
        public static string TID_Trap_leiji = "TID_Trap_leiji";
        public static string TID_Trap_leiji_info = "TID_Trap_leiji_info";
        /// <summary>
        /// The Building pairs mostly carry a trailing "1" inside the key, as in
        /// TID_Building_huangcheng1. gongjiang and arena have no digit. The digit belongs to the
        /// value, so TID_Building_bingying1 yields "TID_Building_bingying1" and not
        /// "TID_Building_bingying".
        /// </summary>
        public static string TID_Building_gongjiang = "TID_Building_gongjiang";
        public static string TID_Building_gongjiang_info = "TID_Building_gongjiang_info";
        /// <summary>
        /// The "_info" partner of a numbered key keeps the digit before the suffix:
        /// TID_Building_huangcheng1 pairs with "TID_Building_huangcheng1_info". Keep that order
        /// when adding another numbered building pair.
        /// </summary>
        public static string TID_Building_huangcheng1 = "TID_Building_huangcheng1";
        public static string TID_Building_huangcheng1_info = "TID_Building_huangcheng1_info";
        public static string TID_Building_jinku1 = "TID_Building_jinku1";
        public static string TID_Building_jinku1_info = "TID_Building_jinku1_info";
        public static string TID_Building_jinkuang1 = "TID_Building_jinkuang1";
        public static string TID_Building_jinkuang1_info = "TID_Building_jinkuang1_info";
        public static string TID_Building_lianmeng1 = "TID_Building_lianmeng1";
        public static string TID_Building_lianmeng1_info = "TID_Building_lianmeng1_info";
        public static string TID_Building_bingying1 = "TID_Building_bingying1";
        public static string TID_Building_bingying1_info = "TID_Building_bingying1_info";
        public static string TID_Building_jiaochang1 = "TID_Building_jiaochang1";
        public static string TID_Building_jiaochang1_info = "TID_Building_jiaochang1_info";
        public static string TID_Building_guozijian1 = "TID_Building_guozijian1";
        public static string TID_Building_guozijian1_info = "TID_Building_guozijian1_info";
        public static string TID_Building_moushiyin1 = "TID_Building_moushiyin1";
        public static string TID_Building_moushiyin1_info = "TID_Building_moushiyin1_info";
        public static string TID_Building_chengqiang1 = "TID_Building_chengqiang1";
        public static string TID_Building_chengqiang1_info = "TID_Building_chengqiang1_info";
        public static string TID_Building_gongjian1 = "TID_Building_gongjian1";
        public static string TID_Building_gongjian1_info = "TID_Building_gongjian1_info";
        public static string TID_Building_paoshiji1 = "TID_Building_paoshiji1";
        public static string TID_Building_paoshiji1_info = "TID_Building_paoshiji1_info";
        public static string TID_Building_yingxiong1 = "TID_Building_yingxiong1";
        public static string TID_Building_yingxiong1_info = "TID_Building_yingxiong1_info";
        public static string TID_Building_xianshi1 = "TID_Building_xianshi1";
        public static string TID_Building_xianshi1_info = "TID_Building_xianshi1_info";
        public static string TID_Building_wujiangtai1 = "TID_Building_wujiangtai1";
        public static string TID_Building_wujiangtai1_info = "TID_Building_wujiangtai1_info";
        public static string TID_Building_wujiangge1 = "TID_Building_wujiangge1";
        public static string TID_Building_wujiangge1_info = "TID_Building_wujiangge1_info";
        /// <summary>
        /// arena is the only Building pair whose key part is a plain English word. It is written in
        /// lower case, and "TID_Building_Arena" would be a different string.
        /// </summary>
        public static string TID_Building_arena = "TID_Building_arena";
        public static string TID_Building_arena_info = "TID_Building_arena_info";

        //文本类（通用类）
        public static string UI_Woker = "UI_Woker";//工人
        /// <summary>
        /// From here the keys switch from the TID_ prefix to UI_ and others. The prefix is part of
        /// each value, and nothing in this class groups fields by prefix.
        /// </summary>
        public static string UI_FreeTime = "UI_FreeTime";//空闲
        public static string UI_Max = "UI_Max";//容量上限
        //文本类（中文类按钮类）
        public static string UI_Shop = "UI_Shop";//商城
        /// <summary>
        /// UI_Attack and UI_Exchange sit in the same commented block as UI_Shop. The block comments
        /// only arrange the source, and C# gives the grouping no meaning.
        /// </summary>
        public static string UI_Attack = "UI_Attack";//攻击
        public static string UI_Exchange = "UI_Exchange";//兑换
        //文本类（中文类名称）
        public static string UI_Resources = "UI_Resources";//资源
        public static string UI_Decorations = "UI_Decorations";//装饰
        /// <summary>
        /// Field names here mix capitalised English words with other spellings. Each value copies
        /// its name's casing exactly, so "UI_Army" and "UI_army" would be different keys.
        /// </summary>
        public static string UI_Army = "UI_Army";//军队
        public static string UI_Defenses = "UI_Defenses";//防御
        public static string UI_Shield = "UI_Shield";//保护盾      
        //文本类（中文类状态）
        public static string UI_Achievemt = "UI_Achievemt";//成就
        /// <summary>
        /// Whatever the trailing comment says, the value of this field is "UI_Info". Code that
        /// needs the other meaning cannot get it from this field's text.
        /// </summary>
        public static string UI_Info = "UI_Info";//等级
        public static string UI_Upgrade = "UI_Upgrade";//升级
        /// <summary>
        /// UI_Upgrade_Exp extends UI_Upgrade with a suffix but is an independent field. Changing
        /// UI_Upgrade has no effect on it.
        /// </summary>
        public static string UI_Upgrade_Exp = "UI_Upgrade_Exp";//升到
        public static string UI_Cancel = "UI_Cancel";//取消
        public static string UI_Boost = "UI_Boost";//加速
        /// <summary>
        /// UI_Boost and UI_Boosting differ only by their ending. Both are separate keys, and
        /// picking the wrong one compiles without complaint because both are plain strings.
        /// </summary>
        public static string UI_Boosting = "UI_Boosting";//是否加速
        public static string UI_Fuhuo = "UI_Fuhuo";//复活
        public static string UI_FinishNow = "UI_FinishNow";//立即完成
        //文本类（中文类兵种）
        public static string UI_CreateArmy = "UI_CreateArmy";//创建军队
        public static string UI_Remove = "UI_Remove";//移除
        /// <summary>
        /// This line has no space after the equals sign. Spacing outside the quotes does not affect
        /// the value.
        /// </summary>
        public static string UI_UpgradeArmy ="UI_UpgradeArmy";//升级兵种
        public static string UI_RequestHelp = "UI_RequestHelp";//请求帮助
        public static string UI_Clan = "UI_Clan";//兵种和保护统称
        public static string UI_HeroHall = "UI_HeroHall";//英雄厅
        /// <summary>
        /// UI_CreateSpell carries the same trailing comment as UI_UpgradeArmy, yet the two hold
        /// different values, "UI_CreateSpell" and "UI_UpgradeArmy". Go by the field name, not the
        /// comment, when choosing which one to read.
        /// </summary>
        public static string UI_CreateSpell = "UI_CreateSpell";//升级兵种
        //小游戏菜单
        public static string UI_caidan = "UI_caidan";//升级兵种
        public static string UI_fuben = "UI_fuben";//刷关卡
        public static string UI_PVP = "UI_PVP";//PVP
        /// <summary>
        /// UI_PVP_Tips has no trailing comment and sits between UI_PVP and UI_PVE. Its value is
        /// "UI_PVP_Tips", a separate string from "UI_PVP".
        /// </summary>
        public static string UI_PVP_Tips = "UI_PVP_Tips";
        public static string UI_PVE = "UI_PVE";//PVE
        /// <summary>
        /// choujiang has no UI_ prefix, so its value is the bare "choujiang". Prefixes in this
        /// class are not uniform, and code must not assume every key in a group shares one.
        /// </summary>
        public static string choujiang = "choujiang";//抽奖
        public static string UI_huodongfuben = "UI_huodongfuben";//活动副本
        public static string UI_renwu = "UI_renwu";//每日任务
        public static string UI_zhanbao = "UI_zhanbao";//战报
        /// <summary>
        /// zhanbao_desc, zhanbao_button and zhanbao_tongji share a trailing comment with
        /// UI_zhanbao, but all four are different keys.
        /// </summary>
        public static string zhanbao_desc = "zhanbao_desc";//战报
        public static string zhanbao_button = "zhanbao_button";//战报
        public static string zhanbao_tongji = "zhanbao_tongji";//战报
        /// <summary>
        /// Button_zhencha and Button_zhanbao start the Button_ prefix used at many scattered points
        /// in this class. Button_ keys do not form one contiguous block.
        /// </summary>
        public static string Button_zhencha = "Button_zhencha";
        public static string Button_zhanbao = "Button_zhanbao";
        public static string UI_huodong = "UI_huodong";//热门活动
        public static string UI_huoyuedu = "UI_huoyuedu";//活跃度
        /// <summary>
        /// UI_dengjixianshi is written in one run of lower-case letters after the prefix. Keep that
        /// spelling when referring to it elsewhere, because any other casing or underscore split is
        /// a different string.
        /// </summary>
        public static string UI_dengjixianshi = "UI_dengjixianshi";//等级限时
        public static string UI_guozijian = "UI_guozijian";//国子监
        public static string UI_dianjiang = "UI_dianjiang";//点将台
        public static string UI_StoneEmbed = "UI_StoneEmbed";//矿
        //属性中英文
        public static string UI_Hp = "UI_Hp";//生命
        /// <summary>
        /// UI_DanTiGongJi and UI_FanWeiGongJi use internal capitals, while neighbours such as
        /// UI_youxianmubiao are all lower case. The value always follows the name exactly, capitals
        /// included.
        /// </summary>
        public static string UI_DanTiGongJi = "UI_DanTiGongJi";//单体攻击
        public static string UI_FanWeiGongJi = "UI_FanWeiGongJi";//范围攻击
        public static string UI_GongJiLeiXing = "UI_GongJiLeiXing";//攻击类型
        public static string UI_youxianmubiao = "UI_youxianmubiao";//优先目标
        public static string UI_gongjijuli = "UI_gongjijuli";//攻击距离
        public static string UI_Ap = "UI_Ap";//物攻
        /// <summary>
        /// UI_shenming and UI_Hp above carry the same trailing comment but are two distinct keys.
        /// Whether a screen shows one or the other depends only on which field the caller reads.
        /// </summary>
        public static string UI_shenming = "UI_shenming";//生命
        public static string UI_gongsu = "UI_gongsu";//攻速
        public static string UI_baoji = "UI_baoji";//暴击
        public static string UI_mianshang = "UI_mianshang";//免伤
        /// <summary>
        /// UI_ProductionSpeed and UI_TroopCapacity go back to English words in PascalCase. Mixed
        /// naming styles in this class have no effect on behaviour.
        /// </summary>
        public static string UI_ProductionSpeed = "UI_ProductionSpeed";//生产速度
        public static string UI_TroopCapacity = "UI_TroopCapacity";//部队上限
        //兵种属性（中文）
        public static string UI_shengchanxiaohao = "UI_shengchanxiaohao";//生产消耗
        public static string UI_xunlianshijian = "UI_xunlianshijian";//训练时间
        public static string UI_sp = "UI_sp";//体力
        public static string UI_zhanyongrenkou = "UI_zhanyongrenkou";//占用人口
        //兵种属性（攻击方向和攻击类型用）
        public static string UI_PriorityTarget_PriorityDamage = "UI_PriorityTarget_PriorityDamage";//目标优先,范围高伤     cf//点将台
        /// <summary>
        /// Likewise this field yields the single string "UI_AttackMinRange_AttackDistance", however
        /// many things its comment lists.
        /// </summary>
        public static string UI_AttackMinRange_AttackDistance = "UI_AttackMinRange_AttackDistance";// 近战单体,目标1格,范围近战 cd//马厩
        //属性简称
        public static string UI_Rp = "UI_Rp";//作战距离
        //英雄百科
        public static string UI_SecondaryProString = "UI_SecondaryProString";//副属性
        /// <summary>
        /// The fields from Ad through Atr have no prefix. Their values are exactly their two- or
        /// three-letter names, for example "Ad" and "Crt".
        /// </summary>
        public static string Ad = "Ad";
        /// <summary>
        /// Because these short keys have no prefix, a lookup or comparison using them must match
        /// case exactly. "mp" is not "Mp".
        /// </summary>
        public static string Mp = "Mp";
        public static string Hp = "Hp";
        public static string Re = "Re";
        public static string Rp = "Rp";
        public static string Sp = "Sp";
        public static string Bp = "Bp";
        /// <summary>
        /// Bpd and Bpt extend Bp with one extra letter, and all three are independent values.
        /// </summary>
        public static string Bpd = "Bpd";
        public static string Bpt = "Bpt";
        public static string Dp = "Dp";
        public static string Tp = "Tp";
        public static string Sb = "Sb";
        public static string Ar = "Ar";
        /// <summary>
        /// Art extends Ar and Mrt below extends Mr. They are separate fields, so reassigning Ar at
        /// runtime leaves Art untouched.
        /// </summary>
        public static string Art = "Art";
        public static string Mr = "Mr";
        public static string Mrt = "Mrt";
        public static string Df = "Df";
        public static string Crt = "Crt";
        public static string Atr = "Atr";
        /// <summary>
        /// The Fabs entries append "Fabs" to several of the short keys above, for example "AdFabs"
        /// and "HpFabs". Not every short key has a Fabs form: Re, Bp and Dp, among others, have
        /// none.
        /// </summary>
        public static string AdFabs = "AdFabs";
        public static string MpFabs = "MpFabs";
        public static string HpFabs = "HpFabs";
        public static string ArFabs = "ArFabs";
        public static string MrFabs = "MrFabs";
        public static string RpFabs = "RpFabs";
        public static string SpFabs = "SpFabs";
        /// <summary>
        /// OccupationAddition and Occupation further down are separate keys even though one name
        /// contains the other.
        /// </summary>
        public static string OccupationAddition = "OccupationAddition";
        /// <summary>
        /// The Percent keys follow two patterns. AdFabsPercent, MpFabsPercent and HpFabsPercent
        /// append to a Fabs key, while ArPercent, MrPercent and CrtPercent append to the short key
        /// directly. Use the exact name as written.
        /// </summary>
        public static string AdFabsPercent = "AdFabsPercent";
        public static string MpFabsPercent = "MpFabsPercent";
        public static string HpFabsPercent = "HpFabsPercent";
        public static string ArPercent = "ArPercent";
        public static string MrPercent = "MrPercent";
        public static string CrtPercent = "CrtPercent";
        public static string Occupation = "Occupation";
        /// <summary>
        /// Tank, Fighters, Master and Doctor are plain English words used as keys, so their values
        /// are the words themselves.
        /// </summary>
        public static string Tank = "Tank";
        public static string Fighters = "Fighters";
        public static string Master = "Master";
        public static string Doctor = "Doctor";
        /// <summary>
        /// AttackRange and AttackType are PascalCase keys. JinZhan and YuanCheng between them are
        /// two further keys of the same style.
        /// </summary>
        public static string AttackRange = "AttackRange";
        public static string JinZhan = "JinZhan";
        public static string YuanCheng = "YuanCheng";
        public static string AttackType = "AttackType";
        public static string Appraisal = "Appraisal";
        /// <summary>
        /// zhanli is entirely lower case, unlike its PascalCase neighbours.
        /// </summary>
        public static string zhanli = "zhanli";
        //聊天室按钮
        public static string zuheji = "zuheji";//旧
        //界面标题
        public static string UI_ziyuanjianzhu = "UI_ziyuanjianzhu";
        /// <summary>
        /// These UI_ keys under the title comment are unpaired; none has an "_info" partner.
        /// </summary>
        public static string UI_fangyujianzhu = "UI_fangyujianzhu";
        public static string UI_chengqiang = "UI_chengqiang";
        public static string UI_wujiang = "UI_wujiang";
        //建筑物属性描述
        public static string UI_wu = "UI_wu";
        /// <summary>
        /// This block consists of standalone UI_ keys. UI_dengji here and UI_dengji1 further down
        /// are two different strings.
        /// </summary>
        public static string UI_shanghai = "UI_shanghai";
        public static string UI_jiesuobingzhong = "UI_jiesuobingzhong";
        public static string UI_xunlian = "UI_xunlian";
        public static string UI_haoshi = "UI_haoshi";
        /// <summary>
        /// UI_bingli1 through UI_bingli5 form a run of five keys. Code that builds such a key by
        /// concatenating "UI_bingli" and a number only gets a string that matches one of these
        /// values for the numbers 1 to 5.
        /// </summary>
        public static string UI_bingli1 = "UI_bingli1";
        public static string UI_bingli2 = "UI_bingli2";
        public static string UI_bingli3 = "UI_bingli3";
        public static string UI_bingli4 = "UI_bingli4";
        public static string UI_bingli5 = "UI_bingli5";
        public static string UI_zanting = "UI_zanting";
        /// <summary>
        /// UI_shengjishijian and UI_xuyaobingying are independent keys, and their order in the
        /// source has no runtime meaning.
        /// </summary>
        public static string UI_shengjishijian = "UI_shengjishijian";
        public static string UI_xuyaobingying = "UI_xuyaobingying";
        public static string UI_dengji = "UI_dengji";
        /// <summary>
        /// UI_quedingshengji is the last key of the commented block above. Blank lines and comments
        /// between fields do not affect initialization.
        /// </summary>
        public static string UI_quedingshengji = "UI_quedingshengji";

        /// <summary>
        /// UI_Win and UI_Lose are a standalone pair of English-word keys.
        /// </summary>
        public static string UI_Win = "UI_Win";
        public static string UI_Lose = "UI_Lose";

        /// <summary>
        /// Both UI_tips_ keys use lower-case "tips", whereas UI_PVP_Tips earlier uses a capital T.
        /// These are different spellings, not one shared key.
        /// </summary>
        public static string UI_tips_zhuangbeiqianghua = "UI_tips_zhuangbeiqianghua";
        public static string UI_tips_tishengwujiang = "UI_tips_tishengwujiang";

        /// <summary>
        /// Button_fuchou stands alone between groups.
        /// </summary>
        public static string Button_fuchou = "Button_fuchou";

        /// <summary>
        /// UI_LingQuJiangLi uses internal capitals, so its value is "UI_LingQuJiangLi" in that
        /// exact casing.
        /// </summary>
        public static string UI_LingQuJiangLi = "UI_LingQuJiangLi";
        //成就
        //产出
        public static string Achievement_shengjizhucheng = "Achievement_shengjizhucheng";
        public static string Achievement_shengjizhucheng_info = "Achievement_shengjizhucheng_info";
        /// <summary>
        /// Extra spaces before the equals signs in this block only align the source. The values
        /// carry no padding.
        /// </summary>
        public static string Achievement_renwushengji         = "Achievement_renwushengji";
        public static string Achievement_renwushengji_info    = "Achievement_renwushengji_info";
        public static string Achievement_shengjijinku         = "Achievement_shengjijinku";
        public static string Achievement_shengjijinku_info    = "Achievement_shengjijinku_info";
        public static string Achievement_mubing               = "Achievement_mubing";
        public static string Achievement_mubing_info          = "Achievement_mubing_info";
        public static string Achievement_lueduo               = "Achievement_lueduo";
        public static string Achievement_lueduo_info          = "Achievement_lueduo_info";
        /// <summary>
        /// The gongxun pair is aligned like its neighbours, and the spaces outside the quotes still
        /// do not enter the value.
        /// </summary>
        public static string Achievement_gongxun               = "Achievement_gongxun";
        public static string Achievement_gongxun_info          = "Achievement_gongxun_info";
        //扩展
        public static string Achievement_chuihuizhucheng = "Achievement_chuihuizhucheng";
        public static string Achievement_chuihuizhucheng_info = "Achievement_chuihuizhucheng_info";
        public static string Achievement_chuihuichengqiang    = "Achievement_chuihuichengqiang";
        public static string Achievement_chuihuichengqiang_info = "Achievement_chuihuichengqiang_info";
        public static string Achievement_chuihuigongjiangfang = "Achievement_chuihuigongjiangfang";
        public static string Achievement_chuihuigongjiangfang_info = "Achievement_chuihuigongjiangfang_info";
        public static string Achievement_fangyu               = "Achievement_fangyu";
        public static string Achievement_fangyu_info = "Achievement_fangyu_info";
        /// <summary>
        /// Achievement_PVPzhandou puts upper-case letters in the middle of the key, so the value
        /// has to be matched in that exact casing.
        /// </summary>
        public static string Achievement_PVPzhandou           = "Achievement_PVPzhandou";
        public static string Achievement_PVPzhandou_info      = "Achievement_PVPzhandou_info";
        public static string Achievement_chuihuipaoshiji      = "Achievement_chuihuipaoshiji";
        public static string Achievement_chuihuipaoshiji_info = "Achievement_chuihuipaoshiji_info";
        public static string Achievement_chuihuiyingxiongta   = "Achievement_chuihuiyingxiongta";
        public static string Achievement_chuihuiyingxiongta_info = "Achievement_chuihuiyingxiongta_info";
        /// <summary>
        /// Achievement_friends and Achievement_friendshelp share a prefix, but one is not a derived
        /// form of the other.
        /// </summary>
        public static string Achievement_friends = "Achievement_friends";
        public static string Achievement_friends_info = "Achievement_friends_info";
        public static string Achievement_friendshelp = "Achievement_friendshelp";
        public static string Achievement_friendshelp_info = "Achievement_friendshelp_info";

        //英雄
        public static string Achievement_pvestar      = "Achievement_pvestar";
        public static string Achievement_pvestar_info = "Achievement_pvestar_info";
        public static string Achievement_herotype      = "Achievement_herotype";
        public static string Achievement_herotype_info = "Achievement_herotype_info";
        public static string Achievement_heroquality = "Achievement_heroquality";
        public static string Achievement_heroquality_info = "Achievement_heroquality_info";
        /// <summary>
        /// Achievement_lveduojianghun is spelled with "lve", while the earlier Achievement_lueduo
        /// uses "lue". Both spellings are kept exactly as written in their values.
        /// </summary>
        public static string Achievement_lveduojianghun = "Achievement_lveduojianghun";
        public static string Achievement_lveduojianghun_info = "Achievement_lveduojianghun_info";
        /// <summary>
        /// Achievement_killer and its partner close the Achievement keys.
        /// </summary>
        public static string Achievement_killer      = "Achievement_killer";
        public static string Achievement_killer_info = "Achievement_killer_info";

        //tips
        public static string Message_huangjinbuzu = "Message_huangjinbuzu";
        /// <summary>
        /// Message keys do not all come in pairs. huangjinbuzu has both a base key and an "_info"
        /// key, while zhuchengdengjibuzu below has only the "_info" form. Code must not assume that
        /// a base key exists for every "_info" key.
        /// </summary>
        public static string Message_huangjinbuzu_info = "Message_huangjinbuzu_info";
        public static string Message_zhuchengdengjibuzu_info = "Message_zhuchengdengjibuzu_info";
        /// <summary>
        /// gongjianmang has both base and "_info" keys. The Store tips key after it ends in "_tips"
        /// rather than "_info".
        /// </summary>
        public static string Message_gongjianmang = "Message_gongjianmang";
        public static string Message_gongjianmang_info = "Message_gongjianmang_info";
        public static string Message_Store_tips = "Message_Store_tips";
        /// <summary>
        /// Message_jianzhushangxian_info is another "_info"-only key with no base key.
        /// </summary>
        public static string Message_jianzhushangxian_info = "Message_jianzhushangxian_info";
        public static string Message_lijiwancheng = "Message_lijiwancheng";
        public static string Message_lijiwancheng_info = "Message_lijiwancheng_info";
        public static string Message_jiasu = "Message_jiasu";
        public static string Message_jiasu_info = "Message_jiasu_info";
        /// <summary>
        /// The yuanbaobuzu pair is followed by Button_yuanbao, which sits inside the Message block
        /// but carries the Button_ prefix.
        /// </summary>
        public static string Message_yuanbaobuzu = "Message_yuanbaobuzu";
        public static string Message_yuanbaobuzu_info = "Message_yuanbaobuzu_info";
        public static string Button_yuanbao = "Button_yuanbao";
        /// <summary>
        /// Message_bingying_info, Message_moushiying_info and Message_guozijian_info are all
        /// "_info"-only keys. moushiying here and the earlier TID_Building_moushiyin1 are spelled
        /// differently and are unrelated strings.
        /// </summary>
        public static string Message_bingying_info = "Message_bingying_info";
        public static string Message_moushiying_info = "Message_moushiying_info";
        public static string Message_guozijian_info = "Message_guozijian_info";
        public static string Message_jiesuo_info = "Message_jiesuo_info";
        public static string Message_shengji_info = "Message_shengji_info";
        /// <summary>
        /// Message_zuidadengji_info and UI_zuidadengji on the next line differ in both prefix and
        /// suffix, so they are two separate keys.
        /// </summary>
        public static string Message_zuidadengji_info = "Message_zuidadengji_info";
        public static string UI_zuidadengji = "UI_zuidadengji";
        /// <summary>
        /// The quxiaojianzao pair has both a base key and an "_info" key.
        /// </summary>
        public static string Message_quxiaojianzao = "Message_quxiaojianzao";
        public static string Message_quxiaojianzao_info = "Message_quxiaojianzao_info";
        /// <summary>
        /// The lianmeng-related Message keys from here on are "_info"-only, with no base keys.
        /// </summary>
        public static string Message_jiarulianmeng_info = "Message_jiarulianmeng_info";
        public static string Message_chuanjianlianmeng_info = "Message_chuanjianlianmeng_info";
        public static string Message_jiaruyaoqiu_info = "Message_jiaruyaoqiu_info";
        public static string Message_chengyuanyiman_info = "Message_chengyuanyiman_info";
        public static string Message_yiyoulianmeng_info = "Message_yiyoulianmeng_info";
        public static string Message_gongxunweidadao_info = "Message_gongxunweidadao_info";
        public static string Message_lianmengziyuanbuzu_info = "Message_lianmengziyuanbuzu_info";
        public static string Message_lianmengjiesuo_info = "Message_lianmengjiesuo_info";
        public static string Message_lianmengyuanjun_info = "Message_lianmengyuanjun_info";
        /// <summary>
        /// shenqing, jieshan and likai each have both a base key and an "_info" key.
        /// </summary>
        public static string Message_shenqing = "Message_shenqing";
        public static string Message_shenqing_info = "Message_shenqing_info";
        public static string Message_jieshan = "Message_jieshan";
        public static string Message_jieshan_info = "Message_jieshan_info";
        public static string Message_likai = "Message_likai";
        public static string Message_likai_info = "Message_likai_info";
        public static string Message_hudun_info = "Message_hudun_info";
        public static string Message_zaixian_info = "Message_zaixian_info";
        /// <summary>
        /// mainzhanzhong has no prefix at all and stands alone among the Message keys.
        /// </summary>
        public static string mainzhanzhong = "mainzhanzhong";
        /// <summary>
        /// Message_beigongji_info1 through info3 put the number after "_info". The earlier
        /// qianghuashi keys place their number differently, so copy each pattern exactly.
        /// </summary>
        public static string Message_beigongji_info1 = "Message_beigongji_info1";
        public static string Message_beigongji_info2 = "Message_beigongji_info2";
        public static string Message_beigongji_info3 = "Message_beigongji_info3";
        /// <summary>
        /// This block of completion-style "_info" keys has no base keys.
        /// </summary>
        public static string Message_jiaozaowancheng_info = "Message_jiaozaowancheng_info";
        public static string Message_shengjiwancheng_info = "Message_shengjiwancheng_info";
        public static string Message_zaobingwancheng_info = "Message_zaobingwancheng_info";
        public static string Message_wujiangshengji_info = "Message_wujiangshengji_info";
        public static string Message_hudunshijian_info = "Message_hudunshijian_info";
        public static string Message_jinku_info = "Message_jinku_info";
        /// <summary>
        /// Message_bunengcetui_info is "_info"-only. Message_chetuijinggao below has both forms, so
        /// related-looking keys do not share a layout.
        /// </summary>
        public static string Message_bunengcetui_info = "Message_bunengcetui_info";
        /// <summary>
        /// The goumaijinbi and goumaihudun pairs follow the base plus "_info" layout.
        /// </summary>
        public static string Message_goumaijinbi = "Message_goumaijinbi";
        public static string Message_goumaijinbi_info = "Message_goumaijinbi_info";
        public static string Message_goumaihudun = "Message_goumaihudun";
        public static string Message_goumaihudun_info = "Message_goumaihudun_info";
        public static string Message_chetuijinggao = "Message_chetuijinggao";
        public static string Message_chetuijinggao_info = "Message_chetuijinggao_info";
        public static string Message_rongliangbuzu_info = "Message_rongliangbuzu_info";
        /// <summary>
        /// Message_goumaisoul and Message_goumaisoulall are separate pairs. The shorter name is a
        /// prefix of the longer one, which matters if code ever matches keys by prefix.
        /// </summary>
        public static string Message_goumaisoul = "Message_goumaisoul";
        public static string Message_goumaisoul_info = "Message_goumaisoul_info";
        public static string Message_goumaisoulall = "Message_goumaisoulall";
        public static string Message_goumaisoulall_info = "Message_goumaisoulall_info";
        /// <summary>
        /// zhandou_info and renwuwancheng_info are "_info"-only.
        /// </summary>
        public static string Message_zhandou_info = "Message_zhandou_info";
        public static string Message_renwuwancheng_info = "Message_renwuwancheng_info";
        /// <summary>
        /// Message_PVP_tips and the next two keys end in "_tips" with a lower-case t.
        /// </summary>
        public static string Message_PVP_tips = "Message_PVP_tips";
        public static string Message_SkillBook_tips = "Message_SkillBook_tips";
        public static string Message_StoreCailiao_tips = "Message_StoreCailiao_tips";

        /// <summary>
        /// Message_weijiesuo has no "_info" partner. UI_weijiesuo further down is a separate key.
        /// </summary>
        public static string Message_weijiesuo = "Message_weijiesuo";

        //NPC庄园
        public static string NPC_gongjiang          = "NPC_gongjiang";
        /// <summary>
        /// The NPC_ keys are paired with "_info" partners, except NPC_gongjiang just above, which
        /// has none.
        /// </summary>
        public static string NPC_daobing            = "NPC_daobing";
        public static string NPC_daobing_info       = "NPC_daobing_info";
        public static string NPC_gongjianshou       = "NPC_gongjianshou";
        public static string NPC_gongjianshou_info  = "NPC_gongjianshou_info";
        public static string NPC_mojinxiaowei       = "NPC_mojinxiaowei";
        public static string NPC_mojinxiaowei_info  = "NPC_mojinxiaowei_info";
        public static string NPC_lishi              = "NPC_lishi";
        public static string NPC_lishi_info         = "NPC_lishi_info";
        public static string NPC_baopobing          = "NPC_baopobing";
        public static string NPC_baopobing_info     = "NPC_baopobing_info";
        public static string NPC_cike               = "NPC_cike";
        public static string NPC_cike_info          = "NPC_cike_info";
        /// <summary>
        /// The NPC_ceshi pair is declared like the other NPC pairs and yields its own two strings.
        /// </summary>
        public static string NPC_ceshi              = "NPC_ceshi";
        public static string NPC_ceshi_info         = "NPC_ceshi_info";
        //友链
        public static string UI_haoyou = "UI_haoyou";
        /// <summary>
        /// Tips_ and Item_ prefixes appear inside this block alongside UI_, Button_ and Message_
        /// keys. Prefixes are mixed within blocks.
        /// </summary>
        public static string Tips_haoyoushuliang = "Tips_haoyoushuliang";
        public static string Tips_id = "Tips_id";
        /// <summary>
        /// Item_tianjiahaoyou1 is separated in the source from Item_tianjiahaoyou2 and
        /// Item_tianjiahaoyou3, which appear further down. Source order does not matter to the
        /// values.
        /// </summary>
        public static string Item_tianjiahaoyou1 = "Item_tianjiahaoyou1";
        public static string Item_haoyoutuijian = "Item_haoyoutuijian";
        public static string Item_haoyoubaifang = "Item_haoyoubaifang";
        public static string Item_haoyoushanchu = "Item_haoyoushanchu";
        public static string Item_queding = "Item_queding";
        public static string Item_quxiao = "Item_quxiao";
        /// <summary>
        /// The three Button_ keys here are unpaired.
        /// </summary>
        public static string Button_denglu = "Button_denglu";
        public static string Button_zhuce = "Button_zhuce";
        public static string Button_huijia = "Button_huijia";
        /// <summary>
        /// The jianchuhaoyou pair has both forms. The tianjiahaoyou Message keys that follow come
        /// as base, "_info" and "_tips" variants, each a separate field.
        /// </summary>
        public static string Message_jianchuhaoyou = "Message_jianchuhaoyou";
        public static string Message_jianchuhaoyou_info = "Message_jianchuhaoyou_info";
        public static string Message_tianjiahaoyou_tips = "Message_tianjiahaoyou_tips";
        public static string Message_tianjiahaoyou_info = "Message_tianjiahaoyou_info";
        public static string Message_tianjiahaoyou = "Message_tianjiahaoyou";
        /// <summary>
        /// Message_haoyoutishi1 through 4 are numbered standalone keys with no "_info" suffix.
        /// </summary>
        public static string Message_haoyoutishi1 = "Message_haoyoutishi1";
        public static string Message_haoyoutishi2 = "Message_haoyoutishi2";
        public static string Message_haoyoutishi3 = "Message_haoyoutishi3";
        public static string Message_haoyoutishi4 = "Message_haoyoutishi4";
        public static string Item_tianjiahaoyou2 = "Item_tianjiahaoyou2";
        public static string Item_tianjiahaoyou3 = "Item_tianjiahaoyou3";
        public static string Tips_haoyoushenqing = "Tips_haoyoushenqing";
        /// <summary>
        /// Item_tongyi1, Item_tongyi2, Item_jujue1 and Item_jujue2 are four independent keys. The
        /// digit is part of each value.
        /// </summary>
        public static string Item_tongyi1 = "Item_tongyi1";
        public static string Item_tongyi2 = "Item_tongyi2";
        public static string Item_jujue1 = "Item_jujue1";
        public static string Item_jujue2 = "Item_jujue2";
        /// <summary>
        /// UI_jianzhujiansuo and UI_Hero close this block. UI_Hero is a prefix of UI_HeroHall,
        /// UI_HeroInfo_tips and others, yet it is an independent key.
        /// </summary>
        public static string UI_jianzhujiansuo = "UI_jianzhujiansuo";
        public static string UI_Hero = "UI_Hero";
        //时间单位
        public static string Shijian_tian = "Shijian_tian";
        /// <summary>
        /// Shijian_xiaoshi and Shijian_xiaoshi1 are two different keys, "Shijian_xiaoshi" and
        /// "Shijian_xiaoshi1".
        /// </summary>
        public static string Shijian_xiaoshi = "Shijian_xiaoshi";
        public static string Shijian_xiaoshi1 = "Shijian_xiaoshi1";
        public static string Shijian_fenzhong = "Shijian_fenzhong";
        public static string Shijian_miao = "Shijian_miao";
        /// <summary>
        /// Shijian_before uses an English word after the prefix. UI_new on the next line is lower
        /// case, so "UI_New" would not match it.
        /// </summary>
        public static string Shijian_before = "Shijian_before";
        public static string UI_new = "UI_new";

        /// <summary>
        /// UI_qianfuhao stands alone.
        /// </summary>
        public static string UI_qianfuhao = "UI_qianfuhao";

        public static string UI_exp = "UI_exp";
        /// <summary>
        /// UI_exp and UI_coin are lower case, while UI_ShengWang, UI_JiangHun and UI_YuanBao use
        /// internal capitals. Match each key's casing exactly.
        /// </summary>
        public static string UI_coin = "UI_coin";
        public static string UI_ShengWang = "UI_ShengWang";
        public static string UI_JiangHun = "UI_JiangHun";
        public static string UI_YuanBao = "UI_YuanBao";

        /// <summary>
        /// This block mixes UI_, Store_, Bingying_, qianghua_ and Button_ prefixes. Each value is
        /// still simply its own field name.
        /// </summary>
        public static string UI_denglujiangli = "UI_denglujiangli";
        public static string UI_tianshu = "UI_tianshu";
        public static string UI_fangyuchenggong = "UI_fangyuchenggong";
        public static string UI_fangyushibai = "UI_fangyushibai";
        public static string Store_jiesuo = "Store_jiesuo";
        public static string UI_shengjijinggao = "UI_shengjijinggao";
        public static string UI_shengjijiesuo = "UI_shengjijiesuo";
        /// <summary>
        /// Bingying_jiesuo, Bingying_tishi1 and Bingying_tishi2 start with a capital B. The earlier
        /// building key uses lower-case "bingying1", so these are unrelated strings.
        /// </summary>
        public static string Bingying_jiesuo = "Bingying_jiesuo";
        public static string Bingying_tishi1 = "Bingying_tishi1";
        public static string Bingying_tishi2 = "Bingying_tishi2";
        public static string qianghua_ziyuan = "qianghua_ziyuan";
        public static string Button_suipianduihuan = "Button_suipianduihuan";
        /// <summary>
        /// UI_wujiang_tips extends the earlier UI_wujiang but is separate from it.
        /// </summary>
        public static string UI_wujiang_tips = "UI_wujiang_tips";

        /// <summary>
        /// UI_HeroInfo_tips stands alone.
        /// </summary>
        public static string UI_HeroInfo_tips = "UI_HeroInfo_tips";

        /// <summary>
        /// UI_shuliangdu stands alone.
        /// </summary>
        public static string UI_shuliangdu = "UI_shuliangdu";

        /// <summary>
        /// UI_Quality stands alone.
        /// </summary>
        public static string UI_Quality = "UI_Quality";



        //============================20150303=================================== 
        //技能刷新
        public static string UI_skillshuaxin2 = "UI_skillshuaxin2";//刷新技能书消耗

        /// <summary>
        /// UI_skillshuaxin is declared after UI_skillshuaxin2. Source order only sets initializer
        /// order, and none of these initializers depends on another.
        /// </summary>
        public static string UI_skillshuaxin = "UI_skillshuaxin";
        /// <summary>
        /// UI_skillshuaxin_info pairs by spelling with UI_skillshuaxin.
        /// </summary>
        public static string UI_skillshuaxin_info = "UI_skillshuaxin_info";

        //英雄升级，进阶
        public static string UI_heroshengji = "UI_heroshengji";
        /// <summary>
        /// UI_heroshengji and UI_herojinjie, and the cost keys next to them, are four independent
        /// keys.
        /// </summary>
        public static string UI_herojinjie = "UI_herojinjie";
        public static string UI_shengjicost = "UI_shengjicost";
        public static string UI_jinjiecost = "UI_jinjiecost";
       
        /// <summary>
        /// Title_heroshengji is the only key here with the Title_ prefix.
        /// </summary>
        public static string Title_heroshengji = "Title_heroshengji";
       
        /// <summary>
        /// The Message_ keys in this block have no "_info" suffix. The two max keys use different
        /// casing: "heroshengjimax" is all lower case, while "heroLvmax" has an upper-case L.
        /// </summary>
        public static string Message_heroshengjimax = "Message_heroshengjimax";
        public static string Message_pinjiemax = "Message_pinjiemax";
        public static string Message_heroLvmax = "Message_heroLvmax";
        public static string Message_shangzhenwujiang = "Message_shangzhenwujiang";
        public static string Message_wujiangdengjixianzhi = "Message_wujiangdengjixianzhi";
        public static string Message_wujiangzhaopin = "Message_wujiangzhaopin";


        /// <summary>
        /// UI_wujiangxinxi_max begins a long family of UI_wujiangxinxi_ keys spread over the
        /// following blocks.
        /// </summary>
        public static string UI_wujiangxinxi_max = "UI_wujiangxinxi_max";

        /// <summary>
        /// UI_cailiaobuzu stands alone.
        /// </summary>
        public static string UI_cailiaobuzu = "UI_cailiaobuzu";//材料不足

        /// <summary>
        /// UI_dengjibuzu stands alone.
        /// </summary>
        public static string UI_dengjibuzu = "UI_dengjibuzu";//等级不足

        /// <summary>
        /// UI_HeroPlatform stands alone.
        /// </summary>
        public static string UI_HeroPlatform = "UI_HeroPlatform";//武将英雄

        /// <summary>
        /// Button_skillcost and Button_skillxuexi are separate button keys.
        /// </summary>
        public static string Button_skillcost = "Button_skillcost";

        /// <summary>
        /// Button_skillxuexi is spelled entirely in lower case after the prefix.
        /// </summary>
        public static string Button_skillxuexi = "Button_skillxuexi";



        ///////////////////////////////////////////////////////////////////

        public static string UI_wujiangxinxi_shuxingtisheng = "UI_wujiangxinxi_shuxingtisheng";

        /// <summary>
        /// The tisheng keys and the three jinengdengji keys that follow share the UI_wujiangxinxi_
        /// prefix but are otherwise unrelated values.
        /// </summary>
        public static string UI_wujiangxinxi_dengjitisheng = "UI_wujiangxinxi_dengjitisheng";

        /// <summary>
        /// The three ...jinengdengji keys differ only in their middle part. A typo in that part
        /// still compiles, because the compiler checks field names, not the text of the literal.
        /// </summary>
        public static string UI_wujiangxinxi_nengliangjinengdengji = "UI_wujiangxinxi_nengliangjinengdengji";
        public static string UI_wujiangxinxi_tianfujinengdengji = "UI_wujiangxinxi_tianfujinengdengji";
        public static string UI_wujiangxinxi_lingxiujinengdengji = "UI_wujiangxinxi_lingxiujinengdengji";

        //　角色界面,　英雄学习获得属性
        public static string UI_HeroAttribute_Get = "UI_HeroAttribute_Get";
        /// <summary>
        /// UI_HeroSkill_Get stands alone apart from its naming resemblance to UI_HeroAttribute_Get.
        /// </summary>
        public static string UI_HeroSkill_Get = "UI_HeroSkill_Get";
       
        /// <summary>
        /// The four ...jiesuo... keys starting here each spell out their whole name in the literal.
        /// </summary>
        public static string UI_wujiangxinxi_jiesuozhudongjineng = "UI_wujiangxinxi_jiesuozhudongjineng";

        public static string UI_wujiangxinxi_jiesuonengliangjineng = "UI_wujiangxinxi_jiesuonengliangjineng";

        public static string UI_wujiangxinxi_jiesuotianfujineng = "UI_wujiangxinxi_jiesuotianfujineng";

        public static string UI_wujiangxinxi_jiesuolingxiujineng = "UI_wujiangxinxi_jiesuolingxiujineng";

        /// <summary>
        /// The skill-kind keys from here to zuheji are unpaired UI_wujiangxinxi_ keys.
        /// </summary>
        public static string UI_wujiangxinxi_nengliangji = "UI_wujiangxinxi_nengliangji";

        public static string UI_wujiangxinxi_beidongji = "UI_wujiangxinxi_beidongji";

        public static string UI_wujiangxinxi_tianfuji = "UI_wujiangxinxi_tianfuji";

        /// <summary>
        /// The trailing comment mixes two languages, but the value is only
        /// "UI_wujiangxinxi_lingxiuji".
        /// </summary>
        public static string UI_wujiangxinxi_lingxiuji = "UI_wujiangxinxi_lingxiuji";//灵秀技Spirit

        public static string UI_wujiangxinxi_zuheji = "UI_wujiangxinxi_zuheji";//旧

        /// <summary>
        /// taozhuangshuxing, zhuangbeileixing and zhiyezhuanshu are three more unpaired keys of the
        /// same family.
        /// </summary>
        public static string UI_wujiangxinxi_taozhuangshuxing = "UI_wujiangxinxi_taozhuangshuxing";

        public static string UI_wujiangxinxi_zhuangbeileixing = "UI_wujiangxinxi_zhuangbeileixing";

        public static string UI_wujiangxinxi_zhiyezhuanshu = "UI_wujiangxinxi_zhiyezhuanshu";

        /// <summary>
        /// UI_HeroAttribute is a prefix of UI_HeroAttribute_Get above and UI_HeroAttribute_LvUp
        /// below. All three are independent keys.
        /// </summary>
        public static string UI_HeroAttribute = "UI_HeroAttribute";

        //  角色界面,升级加属性
        public static string UI_HeroAttribute_LvUp = "UI_HeroAttribute_LvUp";

        /// <summary>
        /// The three equipment slot keys are unpaired UI_wujiangxinxi_ keys.
        /// </summary>
        public static string UI_wujiangxinxi_wuqi = "UI_wujiangxinxi_wuqi";//武器

        public static string UI_wujiangxinxi_shipin = "UI_wujiangxinxi_shipin";//饰品

        public static string UI_wujiangxinxi_fangju = "UI_wujiangxinxi_fangju";//装备

        /// <summary>
        /// The Button_wujiangxinxi_ keys from here on are standalone button keys, separate from the
        /// UI_wujiangxinxi_ family.
        /// </summary>
        public static string Button_wujiangxinxi_qianghua = "Button_wujiangxinxi_qianghua";//装备强化

        public static string Button_wujiangxinxi_chuanzhuang = "Button_wujiangxinxi_chuanzhuang";//穿戴

        /// <summary>
        /// Button_wujiangxinxi_xiezhuang and chuanzhuang above differ by one syllable. Picking the
        /// wrong field still compiles.
        /// </summary>
        public static string Button_wujiangxinxi_xiezhuang = "Button_wujiangxinxi_xiezhuang";//卸装

        /// <summary>
        /// Button_wujiangxinxi_shengji is a different key from the earlier Button_ and UI_ shengji
        /// keys, even though they share that word.
        /// </summary>
        public static string Button_wujiangxinxi_shengji = "Button_wujiangxinxi_shengji";//升级

        public static string Button_wujiangxinxi_jiesuo = "Button_wujiangxinxi_jiesuo";//解锁

        /// <summary>
        /// The chushou keys in this block are unpaired. Button_wujiangchushou and
        /// Button_wujiangchushou1 are two separate values.
        /// </summary>
        public static string UI_chushoujinggao = "UI_chushoujinggao";

        public static string Button_wujiangchushou = "Button_wujiangchushou";

        /// <summary>
        /// Button_wujiangchushou1 holds "Button_wujiangchushou1", a different string from the
        /// unsuffixed key on the line above.
        /// </summary>
        public static string Button_wujiangchushou1 = "Button_wujiangchushou1";

        /// <summary>
        /// UI_xuanzewujiang stands alone.
        /// </summary>
        public static string UI_xuanzewujiang = "UI_xuanzewujiang";

        /// <summary>
        /// UI_chushouhuode and UI_chushoutishi are independent of each other.
        /// </summary>
        public static string UI_chushouhuode = "UI_chushouhuode";

        public static string UI_chushoutishi = "UI_chushoutishi";

        /// <summary>
        /// UI_zhaomutxt and UI_lianxuzhaomutxt end in "txt" with no separator.
        /// </summary>
        public static string UI_zhaomutxt = "UI_zhaomutxt";

        public static string UI_lianxuzhaomutxt = "UI_lianxuzhaomutxt";


        //武将工厂
        public static string UI_wujiangge_button1 = "UI_wujiangge_button1";
        /// <summary>
        /// UI_wujiangge_button1 through button3 form a numbered run of three.
        /// </summary>
        public static string UI_wujiangge_button2 = "UI_wujiangge_button2";
        public static string UI_wujiangge_button3 = "UI_wujiangge_button3";


        /// <summary>
        /// UI_zhaomuwujiang_tiltle is spelled "tiltle", and its value repeats that spelling
        /// exactly.
        /// </summary>
        public static string UI_zhaomuwujiang_tiltle = "UI_zhaomuwujiang_tiltle";
        /// <summary>
        /// The trailing comment describes more than the key holds. The value is the single string
        /// "UI_zhaomuwujiang_lengque".
        /// </summary>
        public static string UI_zhaomuwujiang_lengque = "UI_zhaomuwujiang_lengque";//冷却   招募武将天数限制		

        /// <summary>
        /// UI_zhaomuwujiang_mianfei stands alone.
        /// </summary>
        public static string UI_zhaomuwujiang_mianfei = "UI_zhaomuwujiang_mianfei";

        /// <summary>
        /// UI_zhaomuwujiang_button1 and button2 continue the numbered-button pattern.
        /// </summary>
        public static string UI_zhaomuwujiang_button1 = "UI_zhaomuwujiang_button1";//招募	

        /// <summary>
        /// UI_zhaomuwujiang_button2 is the last of that short run.
        /// </summary>
        public static string UI_zhaomuwujiang_button2 = "UI_zhaomuwujiang_button2";
        //招募武将的提示
        public static string UI_zhaomuwujiang_tip1_title = "UI_zhaomuwujiang_tip1_title";
        /// <summary>
        /// The zhaomuwujiang tips are numbered tip1 to tip4. Only tip1 has a "_title" key, and each
        /// tip has an "_info" key.
        /// </summary>
        public static string UI_zhaomuwujiang_tip1_info = "UI_zhaomuwujiang_tip1_info";
        public static string UI_zhaomuwujiang_tip2_info = "UI_zhaomuwujiang_tip2_info";
        public static string UI_zhaomuwujiang_tip3_info = "UI_zhaomuwujiang_tip3_info";

        /// <summary>
        /// UI_zhaomuwujiang_tip4_info stands apart by a blank line but continues the run above.
        /// </summary>
        public static string UI_zhaomuwujiang_tip4_info = "UI_zhaomuwujiang_tip4_info";


        //碎片合成
        public static string UI_suipianhecheng_button1 = "UI_suipianhecheng_button1";
        //道具
        public static string UI_suipianhecheng_dianji = "UI_suipianhecheng_dianji";
        //点击
        public static string UI_suipianhecheng_tips1 = "UI_suipianhecheng_tips1";

        //武将初售	
        public static string UI_chushouwujiang_button1 = "UI_chushouwujiang_button1";
        //点击
        public static string UI_chushouwujiang_dianji = "UI_chushouwujiang_dianji";

        //归魂
        public static string UI_ronghun_title1 = "UI_ronghun_title1";
        //选择道具
        public static string UI_ronghun_tip_2_title = "UI_ronghun_tip_2_title";
        /// <summary>
        /// UI_ronghun_tip_2_info uses "tip_2" with an underscore, while UI_ronghun_tip3_title below
        /// uses "tip3" without one. These spellings are not interchangeable.
        /// </summary>
        public static string UI_ronghun_tip_2_info = "UI_ronghun_tip_2_info";
        //选择武将
        public static string UI_ronghun_tip_3_title = "UI_ronghun_tip_3_title";
        //选择道具
        public static string UI_ronghun_tip_4_title = "UI_ronghun_tip_4_title";
        //领兵
        public static string UI_ronghun_tip3_title = "UI_ronghun_tip3_title";

        /// <summary>
        /// UI_baifang stands alone after the ronghun keys.
        /// </summary>
        public static string UI_baifang = "UI_baifang";

        //==============================================================

        //武将手册上
        public static string Button_gerenpaihang = "Button_gerenpaihang";
        /// <summary>
        /// Button_self is an English-word key, next to Button_gerenpaihang.
        /// </summary>
        public static string Button_self = "Button_self";

        //竞技场战斗界面上
        //积分排名
        public static string UI_qiangduo1 = "UI_qiangduo1";
        //积分
        public static string UI_qiangduo2 = "UI_qiangduo2";
        //战报
        public static string UI_qiangduo3 = "UI_qiangduo3";
        /// <summary>
        /// Button_jieshuzhandou is the only key in this block with a trailing comment.
        /// </summary>
        public static string Button_jieshuzhandou = "Button_jieshuzhandou"; // 按钮上的 --结束战斗

        //boss战界面
        public static string UI_shijian1 = "UI_shijian1";
        /// <summary>
        /// UI_shijian1 and UI_shijian2 are numbered, while UI_next is a separate English-word key.
        /// </summary>
        public static string UI_shijian2 = "UI_shijian2";
        /// <summary>
        /// UI_next is lower case, so "UI_Next" would be a different string.
        /// </summary>
        public static string UI_next = "UI_next";

        //创建时间：2015年3月9日
        //功能：首界面菜单（催汇 设置）
        public static string UI_cuihui = "UI_cuihui";
        /// <summary>
        /// UI_shezhi follows UI_cuihui. Neither has an "_info" partner.
        /// </summary>
        public static string UI_shezhi = "UI_shezhi";

        //创建时间：2015年3月18日
        //功能：点将台界面
        public static string Button_dianjiangtai = "Button_dianjiangtai";

        //创建时间：2015年4月18日
        //功能：建筑升级时弹框（正在升级，请稍侯）
        public static string Message_shengjizhong = "Message_shengjizhong";


        //便民： 资源每秒加速
        public static string UI_shuzixianshi = "UI_shuzixianshi";


        //创建时间:2015年5月6日
        //功能：音乐的开关控制
        public static string Button_music_off = "Button_music_off";
        /// <summary>
        /// Button_music_on and Button_music_off are separate button keys, and UI_music and
        /// UI_music_click are separate UI keys.
        /// </summary>
        public static string Button_music_on = "Button_music_on";
        public static string UI_music = "UI_music";
        public static string UI_music_click = "UI_music_click";
        /// <summary>
        /// UI_yuyan and UI_yuyanxianshi are independent keys.
        /// </summary>
        public static string UI_yuyan = "UI_yuyan";
        /// <summary>
        /// UI_yuyanxianshi ends the music and language block.
        /// </summary>
        public static string UI_yuyanxianshi = "UI_yuyanxianshi";

        //帮助
        public static string Button_help = "Button_help";
        //未解锁
        public static string UI_weijiesuo = "UI_weijiesuo";

        //2015-05-08阵型字符 行 列
        public static string UI_RowWall = "UI_RowWall";
        /// <summary>
        /// UI_TrunWall is spelled "Trun" in both name and value.
        /// </summary>
        public static string UI_TrunWall = "UI_TrunWall";

        //等级
        public static string UI_dengji1 = "UI_dengji1";
        //属性
        public static string UI_shuxing = "UI_shuxing";
        //技能
        public static string UI_jineng = "UI_jineng";
        //装备
        public static string UI_zhuangbei = "UI_zhuangbei";

        //解锁条件
        public static string UI_jiesuotiaojian = "UI_jiesuotiaojian";

        //任务名称
        public static string Task_name1 = "Task_name1";
        /// <summary>
        /// The Task_name keys come in numbered runs that start at 1, 21, 41, 71, 81 and so on, with
        /// gaps between runs. Only the numbers declared here exist, so a concatenated key such as
        /// "Task_name" plus 11 matches none of these values.
        /// </summary>
        public static string Task_name2 = "Task_name2";
        public static string Task_name3 = "Task_name3";
        public static string Task_name4 = "Task_name4";
        public static string Task_name5 = "Task_name5";
        public static string Task_name6 = "Task_name6";
        public static string Task_name7 = "Task_name7";
        public static string Task_name8 = "Task_name8";
        public static string Task_name9 = "Task_name9";
        public static string Task_name10 = "Task_name10";

        /// <summary>
        /// Most Task_name runs have a single "_info" key, named after the run's first number. Here
        /// that is Task_name1_info and not Task_name2_info.
        /// </summary>
        public static string Task_name1_info = "Task_name1_info";

        /// <summary>
        /// This run covers 21 to 29, nine keys, with Task_name21_info as its only "_info" key.
        /// </summary>
        public static string Task_name21 = "Task_name21";
        public static string Task_name22 = "Task_name22";
        public static string Task_name23 = "Task_name23";
        public static string Task_name24 = "Task_name24";
        public static string Task_name25 = "Task_name25";
        public static string Task_name26 = "Task_name26";
        public static string Task_name27 = "Task_name27";
        public static string Task_name28 = "Task_name28";
        public static string Task_name29 = "Task_name29";
        public static string Task_name21_info = "Task_name21_info";

        /// <summary>
        /// This run covers 41 to 50, ten keys, with Task_name41_info.
        /// </summary>
        public static string Task_name41 = "Task_name41";
        public static string Task_name42 = "Task_name42";
        public static string Task_name43 = "Task_name43";
        public static string Task_name44 = "Task_name44";
        public static string Task_name45 = "Task_name45";
        public static string Task_name46 = "Task_name46";
        public static string Task_name47 = "Task_name47";
        public static string Task_name48 = "Task_name48";
        public static string Task_name49 = "Task_name49";
        public static string Task_name50 = "Task_name50";
        public static string Task_name41_info = "Task_name41_info";

        /// <summary>
        /// This run covers 71 to 76, with Task_name71_info.
        /// </summary>
        public static string Task_name71 = "Task_name71";
        public static string Task_name72 = "Task_name72";
        public static string Task_name73 = "Task_name73";
        public static string Task_name74 = "Task_name74";
        public static string Task_name75 = "Task_name75";
        public static string Task_name76 = "Task_name76";
        public static string Task_name71_info = "Task_name71_info";

        /// <summary>
        /// This run covers 81 to 90, with Task_name81_info.
        /// </summary>
        public static string Task_name81 = "Task_name81";
        public static string Task_name82 = "Task_name82";
        public static string Task_name83 = "Task_name83";
        public static string Task_name84 = "Task_name84";
        public static string Task_name85 = "Task_name85";
        public static string Task_name86 = "Task_name86";
        public static string Task_name87 = "Task_name87";
        public static string Task_name88 = "Task_name88";
        public static string Task_name89 = "Task_name89";
        public static string Task_name90 = "Task_name90";
        public static string Task_name81_info = "Task_name81_info";

        /// <summary>
        /// This run covers 101 to 105, with Task_name101_info.
        /// </summary>
        public static string Task_name101 = "Task_name101";
        public static string Task_name102 = "Task_name102";
        public static string Task_name103 = "Task_name103";
        public static string Task_name104 = "Task_name104";
        public static string Task_name105 = "Task_name105";
        public static string Task_name101_info = "Task_name101_info";

        /// <summary>
        /// This run covers 111 to 113, with Task_name111_info.
        /// </summary>
        public static string Task_name111 = "Task_name111";
        public static string Task_name112 = "Task_name112";
        public static string Task_name113 = "Task_name113";
        public static string Task_name111_info = "Task_name111_info";

        /// <summary>
        /// This run covers 121 to 126, with Task_name121_info.
        /// </summary>
        public static string Task_name121 = "Task_name121";
        public static string Task_name122 = "Task_name122";
        public static string Task_name123 = "Task_name123";
        public static string Task_name124 = "Task_name124";
        public static string Task_name125 = "Task_name125";
        public static string Task_name126 = "Task_name126";
        public static string Task_name121_info = "Task_name121_info";

        /// <summary>
        /// This run covers 141 to 144, with Task_name141_info.
        /// </summary>
        public static string Task_name141 = "Task_name141";
        public static string Task_name142 = "Task_name142";
        public static string Task_name143 = "Task_name143";
        public static string Task_name144 = "Task_name144";
        public static string Task_name141_info = "Task_name141_info";

        /// <summary>
        /// This run covers 151 to 154, with Task_name151_info.
        /// </summary>
        public static string Task_name151 = "Task_name151";
        public static string Task_name152 = "Task_name152";
        public static string Task_name153 = "Task_name153";
        public static string Task_name154 = "Task_name154";
        public static string Task_name151_info = "Task_name151_info";

        /// <summary>
        /// This run covers 161 to 170. Unlike the earlier runs it has two "_info" keys, for 161 and
        /// 162.
        /// </summary>
        public static string Task_name161 = "Task_name161";
        public static string Task_name162 = "Task_name162";
        public static string Task_name163 = "Task_name163";
        public static string Task_name164 = "Task_name164";
        public static string Task_name165 = "Task_name165";
        public static string Task_name166 = "Task_name166";
        public static string Task_name167 = "Task_name167";
        public static string Task_name168 = "Task_name168";
        public static string Task_name169 = "Task_name169";
        public static string Task_name170 = "Task_name170";
        /// <summary>
        /// Task_name161_info and Task_name162_info are the only "_info" keys of the 161 run. No
        /// "_info" key exists for 163 to 170.
        /// </summary>
        public static string Task_name161_info = "Task_name161_info";
        public static string Task_name162_info = "Task_name162_info";

        /// <summary>
        /// This run covers 181 to 184, with "_info" keys for 181 and 182.
        /// </summary>
        public static string Task_name181 = "Task_name181";
        public static string Task_name182 = "Task_name182";
        public static string Task_name183 = "Task_name183";
        public static string Task_name184 = "Task_name184";
        public static string Task_name181_info = "Task_name181_info";
        public static string Task_name182_info = "Task_name182_info";

        /// <summary>
        /// This run covers 191 to 198, with Task_name191_info only.
        /// </summary>
        public static string Task_name191 = "Task_name191";
        public static string Task_name192 = "Task_name192";
        public static string Task_name193 = "Task_name193";
        public static string Task_name194 = "Task_name194";
        public static string Task_name195 = "Task_name195";
        public static string Task_name196 = "Task_name196";
        public static string Task_name197 = "Task_name197";
        public static string Task_name198 = "Task_name198";
        public static string Task_name191_info = "Task_name191_info";

        /// <summary>
        /// This run covers 211 to 214, with "_info" keys for 211 and 212.
        /// </summary>
        public static string Task_name211 = "Task_name211";
        public static string Task_name212 = "Task_name212";
        public static string Task_name213 = "Task_name213";
        public static string Task_name214 = "Task_name214";
        public static string Task_name211_info = "Task_name211_info";
        public static string Task_name212_info = "Task_name212_info";

        /// <summary>
        /// This run covers 221 to 227, with Task_name221_info.
        /// </summary>
        public static string Task_name221 = "Task_name221";
        public static string Task_name222 = "Task_name222";
        public static string Task_name223 = "Task_name223";
        public static string Task_name224 = "Task_name224";
        public static string Task_name225 = "Task_name225";
        public static string Task_name226 = "Task_name226";
        public static string Task_name227 = "Task_name227";
        public static string Task_name221_info = "Task_name221_info";

        /// <summary>
        /// This run covers 241 to 244, with "_info" keys for 241 and 242.
        /// </summary>
        public static string Task_name241 = "Task_name241";
        public static string Task_name242 = "Task_name242";
        public static string Task_name243 = "Task_name243";
        public static string Task_name244 = "Task_name244";
        public static string Task_name241_info = "Task_name241_info";
        public static string Task_name242_info = "Task_name242_info";

        /// <summary>
        /// The trailing comment sits only on the first key of this run. The value is
        /// "Task_name251", and 252 to 255 are separate keys.
        /// </summary>
        public static string Task_name251 = "Task_name251";//攻破自己的主城10次
        public static string Task_name252 = "Task_name252";
        public static string Task_name253 = "Task_name253";
        public static string Task_name254 = "Task_name254";
        public static string Task_name255 = "Task_name255";
        public static string Task_name251_info = "Task_name251_info";

        /// <summary>
        /// This run covers 271 to 275, with "_info" keys for 271 and 272.
        /// </summary>
        public static string Task_name271 = "Task_name271";//战胜，点将争霸加兵力一次
        public static string Task_name272 = "Task_name272";
        public static string Task_name273 = "Task_name273";
        public static string Task_name274 = "Task_name274";
        public static string Task_name275 = "Task_name275";
        public static string Task_name271_info = "Task_name271_info";
        public static string Task_name272_info = "Task_name272_info";

        /// <summary>
        /// This run covers 281 to 284, with Task_name281_info.
        /// </summary>
        public static string Task_name281 = "Task_name281";//在积分赛中胜利6次，并获得积分
        public static string Task_name282 = "Task_name282";
        public static string Task_name283 = "Task_name283";
        public static string Task_name284 = "Task_name284";
        public static string Task_name281_info = "Task_name281_info";

        /// <summary>
        /// This run covers 301 to 309, with "_info" keys for 301 and 302.
        /// </summary>
        public static string Task_name301 = "Task_name301";//在贡献试炼中胜利6次
        public static string Task_name302 = "Task_name302";
        public static string Task_name303 = "Task_name303";
        public static string Task_name304 = "Task_name304";
        public static string Task_name305 = "Task_name305";
        public static string Task_name306 = "Task_name306";
        public static string Task_name307 = "Task_name307";
        public static string Task_name308 = "Task_name308";
        public static string Task_name309 = "Task_name309";
        public static string Task_name301_info = "Task_name301_info";
        public static string Task_name302_info = "Task_name302_info";

        /// <summary>
        /// This run covers 321 to 330, with Task_name321_info.
        /// </summary>
        public static string Task_name321 = "Task_name321";//升到8级
        public static string Task_name322 = "Task_name322";
        public static string Task_name323 = "Task_name323";
        public static string Task_name324 = "Task_name324";
        public static string Task_name325 = "Task_name325";
        public static string Task_name326 = "Task_name326";
        public static string Task_name327 = "Task_name327";
        public static string Task_name328 = "Task_name328";
        public static string Task_name329 = "Task_name329";
        public static string Task_name330 = "Task_name330";
        public static string Task_name321_info = "Task_name321_info";

        /// <summary>
        /// Task_name1001, 1002 and 1003 are standalone, and each is paired with its own "_info"
        /// key.
        /// </summary>
        public static string Task_name1001 = "Task_name1001";//擂台赛10连胜
        public static string Task_name1001_info = "Task_name1001_info";

        public static string Task_name1002 = "Task_name1002";//竞技场10连胜
        public static string Task_name1002_info = "Task_name1002_info";

        /// <summary>
        /// The long trailing comment lists several things, but the field yields the single string
        /// "Task_name1003".
        /// </summary>
        public static string Task_name1003 = "Task_name1003";//通关嘉兴,桐乡,平湖,东阳,三门峡，合肥，秦州关，滨州会盟，淮南。
        public static string Task_name1003_info = "Task_name1003_info";

        //任务目标：
        public static string Task_name501 = "Task_name501";//进攻获胜X次
        /// <summary>
        /// Task_name501 through 581 are standalone keys, each paired with an "_info" key. The
        /// numbers 501, 511, 521, 531, 561 and 581 are not consecutive.
        /// </summary>
        public static string Task_name501_info = "Task_name501_info";

        public static string Task_name511 = "Task_name511";//加兵殿获胜X次
        public static string Task_name511_info = "Task_name511_info";

        public static string Task_name521 = "Task_name521";//刷新配兵X次
        public static string Task_name521_info = "Task_name521_info";

        public static string Task_name531 = "Task_name531";//升级X次
        public static string Task_name531_info = "Task_name531_info";

        public static string Task_name561 = "Task_name561";//兵力满足X次
        public static string Task_name561_info = "Task_name561_info";

        public static string Task_name581 = "Task_name581";//积分赛X连胜
        public static string Task_name581_info = "Task_name581_info";

        /// <summary>
        /// The Task_name_npc keys repeat the run pattern with an extra "npc" segment: 1 to 10, then
        /// 21 to 29, and so on, each run with one "_info" key for its first number.
        /// </summary>
        public static string Task_name_npc1 = "Task_name_npc1";
        public static string Task_name_npc2 = "Task_name_npc2";
        public static string Task_name_npc3 = "Task_name_npc3";
        public static string Task_name_npc4 = "Task_name_npc4";
        public static string Task_name_npc5 = "Task_name_npc5";
        public static string Task_name_npc6 = "Task_name_npc6";
        public static string Task_name_npc7 = "Task_name_npc7";
        public static string Task_name_npc8 = "Task_name_npc8";
        public static string Task_name_npc9 = "Task_name_npc9";
        public static string Task_name_npc10 = "Task_name_npc10";
        public static string Task_name_npc1_info = "Task_name_npc1_info";

        /// <summary>
        /// The npc21 run covers 21 to 29, with Task_name_npc21_info.
        /// </summary>
        public static string Task_name_npc21 = "Task_name_npc21";
        public static string Task_name_npc22 = "Task_name_npc22";
        public static string Task_name_npc23 = "Task_name_npc23";
        public static string Task_name_npc24 = "Task_name_npc24";
        public static string Task_name_npc25 = "Task_name_npc25";
        public static string Task_name_npc26 = "Task_name_npc26";
        public static string Task_name_npc27 = "Task_name_npc27";
        public static string Task_name_npc28 = "Task_name_npc28";
        public static string Task_name_npc29 = "Task_name_npc29";
        public static string Task_name_npc21_info = "Task_name_npc21_info";

        /// <summary>
        /// The npc41 run covers 41 to 48, with Task_name_npc41_info.
        /// </summary>
        public static string Task_name_npc41 = "Task_name_npc41";
        public static string Task_name_npc42 = "Task_name_npc42";
        public static string Task_name_npc43 = "Task_name_npc43";
        public static string Task_name_npc44 = "Task_name_npc44";
        public static string Task_name_npc45 = "Task_name_npc45";
        public static string Task_name_npc46 = "Task_name_npc46";
        public static string Task_name_npc47 = "Task_name_npc47";
        public static string Task_name_npc48 = "Task_name_npc48";
        public static string Task_name_npc41_info = "Task_name_npc41_info";

        /// <summary>
        /// The npc61 run covers 61 to 67, with Task_name_npc61_info.
        /// </summary>
        public static string Task_name_npc61 = "Task_name_npc61";
        public static string Task_name_npc62 = "Task_name_npc62";
        public static string Task_name_npc63 = "Task_name_npc63";
        public static string Task_name_npc64 = "Task_name_npc64";
        public static string Task_name_npc65 = "Task_name_npc65";
        public static string Task_name_npc66 = "Task_name_npc66";
        public static string Task_name_npc67 = "Task_name_npc67";
        public static string Task_name_npc61_info = "Task_name_npc61_info";

        /// <summary>
        /// The npc81 run covers 81 to 86, with Task_name_npc81_info.
        /// </summary>
        public static string Task_name_npc81 = "Task_name_npc81";
        public static string Task_name_npc82 = "Task_name_npc82";
        public static string Task_name_npc83 = "Task_name_npc83";
        public static string Task_name_npc84 = "Task_name_npc84";
        public static string Task_name_npc85 = "Task_name_npc85";
        public static string Task_name_npc86 = "Task_name_npc86";
        public static string Task_name_npc81_info = "Task_name_npc81_info";

        /// <summary>
        /// The npc101 run covers 101 to 105, with Task_name_npc101_info.
        /// </summary>
        public static string Task_name_npc101 = "Task_name_npc101";
        public static string Task_name_npc102 = "Task_name_npc102";
        public static string Task_name_npc103 = "Task_name_npc103";
        public static string Task_name_npc104 = "Task_name_npc104";
        public static string Task_name_npc105 = "Task_name_npc105";
        public static string Task_name_npc101_info = "Task_name_npc101_info";

        /// <summary>
        /// The npc121 run covers 121 to 123, with Task_name_npc121_info.
        /// </summary>
        public static string Task_name_npc121 = "Task_name_npc121";
        public static string Task_name_npc122 = "Task_name_npc122";
        public static string Task_name_npc123 = "Task_name_npc123";
        public static string Task_name_npc121_info = "Task_name_npc121_info";

        //任务目标：
        public static string Task_name_pve1 = "Task_name_pve1";//　星级大于X的关卡达到Y个
        /// <summary>
        /// Task_name_pve1 through pve6 are each paired with an "_info" key. The placeholders in the
        /// trailing comments describe the displayed text, and nothing in this class fills them in.
        /// </summary>
        public static string Task_name_pve1_info = "Task_name_pve1_info";

        public static string Task_name_pve2 = "Task_name_pve2";//成功完成固定奖励X次
        public static string Task_name_pve2_info = "Task_name_pve2_info";

        public static string Task_name_pve3 = "Task_name_pve3";//成功完成赔率共赏X次
        public static string Task_name_pve3_info = "Task_name_pve3_info";

        public static string Task_name_pve4 = "Task_name_pve4";//成功完成出征军队为X阵型完成任务X次
        public static string Task_name_pve4_info = "Task_name_pve4_info";

        public static string Task_name_pve5 = "Task_name_pve5";//累积冠军数量达到X次
        public static string Task_name_pve5_info = "Task_name_pve5_info";

        public static string Task_name_pve6 = "Task_name_pve6";//X将的军团通过关卡X次
        public static string Task_name_pve6_info = "Task_name_pve6_info";

        /// <summary>
        /// Task_name_LaiXi has two "_info" variants: "_info" and "_info1". The first carries no
        /// digit.
        /// </summary>
        public static string Task_name_LaiXi = "Task_name_LaiXi";//进入来喜楼
        public static string Task_name_LaiXi_info = "Task_name_LaiXi_info";
        public static string Task_name_LaiXi_info1 = "Task_name_LaiXi_info1";

        /// <summary>
        /// Task_name_Eq has "_info", "_info1" and "_info2" variants, three separate keys.
        /// </summary>
        public static string Task_name_Eq = "Task_name_Eq";//在强化室强化或升星装备
        public static string Task_name_Eq_info = "Task_name_Eq_info";
        public static string Task_name_Eq_info1 = "Task_name_Eq_info1";
        public static string Task_name_Eq_info2 = "Task_name_Eq_info2";

        /// <summary>
        /// Task_name_Pvp uses mixed case "Pvp", unlike the upper-case "PVP" in earlier keys. The
        /// two spellings are different strings.
        /// </summary>
        public static string Task_name_Pvp = "Task_name_Pvp";//进行一次积分赛
        public static string Task_name_Pvp_info = "Task_name_Pvp_info";

        /// <summary>
        /// Pve_message_info and Pve_message_info1 are two separate keys.
        /// </summary>
        public static string Pve_message_info = "Pve_message_info";
        public static string Pve_message_info1 = "Pve_message_info1";

        /// <summary>
        /// Pve_newtask_info runs from 1 to 6, then jumps to 11. No key exists for 7 to 10.
        /// </summary>
        public static string Pve_newtask_info1 = "Pve_newtask_info1";
        public static string Pve_newtask_info2 = "Pve_newtask_info2";
        public static string Pve_newtask_info3 = "Pve_newtask_info3";
        public static string Pve_newtask_info4 = "Pve_newtask_info4";
        public static string Pve_newtask_info5 = "Pve_newtask_info5";
        public static string Pve_newtask_info6 = "Pve_newtask_info6";
        public static string Pve_newtask_info11 = "Pve_newtask_info11";

        /// <summary>
        /// Pve_task_info runs from 1 to 19 with no gaps.
        /// </summary>
        public static string Pve_task_info1 = "Pve_task_info1";
        public static string Pve_task_info2 = "Pve_task_info2";
        public static string Pve_task_info3 = "Pve_task_info3";
        public static string Pve_task_info4 = "Pve_task_info4";
        public static string Pve_task_info5 = "Pve_task_info5";
        public static string Pve_task_info6 = "Pve_task_info6";
        public static string Pve_task_info7 = "Pve_task_info7";
        public static string Pve_task_info8 = "Pve_task_info8";
        public static string Pve_task_info9 = "Pve_task_info9";
        public static string Pve_task_info10 = "Pve_task_info10";
        public static string Pve_task_info11 = "Pve_task_info11";
        public static string Pve_task_info12 = "Pve_task_info12";
        public static string Pve_task_info13 = "Pve_task_info13";
        public static string Pve_task_info14 = "Pve_task_info14";
        public static string Pve_task_info15 = "Pve_task_info15";
        public static string Pve_task_info16 = "Pve_task_info16";
        public static string Pve_task_info17 = "Pve_task_info17";
        public static string Pve_task_info18 = "Pve_task_info18";
        public static string Pve_task_info19 = "Pve_task_info19";

        /// <summary>
        /// War_loser_info1 through 8 form a complete run of eight keys.
        /// </summary>
        public static string War_loser_info1 = "War_loser_info1";
        public static string War_loser_info2 = "War_loser_info2";
        public static string War_loser_info3 = "War_loser_info3";
        public static string War_loser_info4 = "War_loser_info4";
        public static string War_loser_info5 = "War_loser_info5";
        public static string War_loser_info6 = "War_loser_info6";
        public static string War_loser_info7 = "War_loser_info7";
        public static string War_loser_info8 = "War_loser_info8";


        /// <summary>
        /// Message_FriendOdds1 through 4 form a numbered run with no base key.
        /// </summary>
        public static string Message_FriendOdds1 = "Message_FriendOdds1";
        public static string Message_FriendOdds2 = "Message_FriendOdds2";
        public static string Message_FriendOdds3 = "Message_FriendOdds3";
        public static string Message_FriendOdds4 = "Message_FriendOdds4";

        //好友界面

        public static string UI_haoyou_haoyouliebiao_tip1 = "UI_haoyou_haoyouliebiao_tip1";
        /// <summary>
        /// The haoyouliebiao tips run from 1 to 4 and are distinct from the tianjia, xiaoxi and
        /// haoyoutuijian tip runs below.
        /// </summary>
        public static string UI_haoyou_haoyouliebiao_tip2 = "UI_haoyou_haoyouliebiao_tip2";
        public static string UI_haoyou_haoyouliebiao_tip3 = "UI_haoyou_haoyouliebiao_tip3";
        public static string UI_haoyou_haoyouliebiao_tip4 = "UI_haoyou_haoyouliebiao_tip4";

        /// <summary>
        /// UI_haoyou_tianjia_tip runs from 1 to 5.
        /// </summary>
        public static string UI_haoyou_tianjia_tip1 = "UI_haoyou_tianjia_tip1";
        public static string UI_haoyou_tianjia_tip2 = "UI_haoyou_tianjia_tip2";
        public static string UI_haoyou_tianjia_tip3 = "UI_haoyou_tianjia_tip3";
        public static string UI_haoyou_tianjia_tip4 = "UI_haoyou_tianjia_tip4";
        public static string UI_haoyou_tianjia_tip5 = "UI_haoyou_tianjia_tip5";

        /// <summary>
        /// UI_haoyou_xiaoxi_tip runs from 1 to 4.
        /// </summary>
        public static string UI_haoyou_xiaoxi_tip1 = "UI_haoyou_xiaoxi_tip1";
        public static string UI_haoyou_xiaoxi_tip2 = "UI_haoyou_xiaoxi_tip2";
        public static string UI_haoyou_xiaoxi_tip3 = "UI_haoyou_xiaoxi_tip3";
        public static string UI_haoyou_xiaoxi_tip4 = "UI_haoyou_xiaoxi_tip4";

        /// <summary>
        /// UI_haoyou_haoyoutuijian_tip has only 1 and 2.
        /// </summary>
        public static string UI_haoyou_haoyoutuijian_tip1 = "UI_haoyou_haoyoutuijian_tip1";
        public static string UI_haoyou_haoyoutuijian_tip2 = "UI_haoyou_haoyoutuijian_tip2";

        //小游戏商店
        public static string Item_baohu1 = "Item_baohu1";
        /// <summary>
        /// Item_baohu1 to 3 each pair with an "_info" key that places the number before the suffix,
        /// as in "Item_baohu1_info".
        /// </summary>
        public static string Item_baohu1_info = "Item_baohu1_info";
        public static string Item_baohu2 = "Item_baohu2";
        public static string Item_baohu2_info = "Item_baohu2_info";
        public static string Item_baohu3 = "Item_baohu3";
        public static string Item_baohu3_info = "Item_baohu3_info";
        /// <summary>
        /// The duihuan keys have no "_info" partners. duihuanhuangjin runs from 1 to 3.
        /// </summary>
        public static string Item_duihuanyuanbao = "Item_duihuanyuanbao";
        public static string Item_duihuanhuangjin1 = "Item_duihuanhuangjin1";
        public static string Item_duihuanhuangjin2 = "Item_duihuanhuangjin2";
        public static string Item_duihuanhuangjin3 = "Item_duihuanhuangjin3";

        //材料小游戏中的备注
        public static string Item_shengmingbaoshi = "Item_shengmingbaoshi";
        /// <summary>
        /// The baoshi item keys are unpaired and unnumbered.
        /// </summary>
        public static string Item_gongjibaoshi = "Item_gongjibaoshi";
        public static string Item_mianshangbaoshi = "Item_mianshangbaoshi";
        public static string Item_gongsubaoshi = "Item_gongsubaoshi";
        public static string Item_baojibaoshi = "Item_baojibaoshi";

        /// <summary>
        /// The qianghuashi keys place the number after "_info", as in "Item_qianghuashi_info1".
        /// This is the reverse of the baohu keys above, so copy each spelling exactly.
        /// </summary>
        public static string Item_qianghuashi1 = "Item_qianghuashi1";
        public static string Item_qianghuashi_info1 = "Item_qianghuashi_info1";
        public static string Item_qianghuashi2 = "Item_qianghuashi2";
        public static string Item_qianghuashi_info2 = "Item_qianghuashi_info2";
        public static string Item_qianghuashi3 = "Item_qianghuashi3";
        public static string Item_qianghuashi_info3 = "Item_qianghuashi_info3";
        public static string Item_qianghuashi4 = "Item_qianghuashi4";
        public static string Item_qianghuashi_info4 = "Item_qianghuashi_info4";
        public static string Item_qianghuashi5 = "Item_qianghuashi5";
        public static string Item_qianghuashi_info5 = "Item_qianghuashi_info5";
        public static string Item_qianghuashi6 = "Item_qianghuashi6";
        public static string Item_qianghuashi_info6 = "Item_qianghuashi_info6";

        //银行




        public static string Bank_Tips = "Bank_Tips";//提升英雄上限

        /// <summary>
        /// Bank_Tips and Bank_Capacity are standalone keys.
        /// </summary>
        public static string Bank_Capacity = "Bank_Capacity";//每次能储存多少武将进银行

        /// <summary>
        /// Bank_Button1 through 5 are numbered. The trailing comments describe each one, but the
        /// values are only the names.
        /// </summary>
        public static string Bank_Button1 = "Bank_Button1";//存
        public static string Bank_Button2 = "Bank_Button2";//取
        public static string Bank_Button3 = "Bank_Button3";//撤
        public static string Bank_Button4 = "Bank_Button4";//撤回全部      
        public static string Bank_Button5 = "Bank_Button5";//自己的列表

        

        //创建时间:2015年5月15日
        //功能：引用tips界面
        public static string Itemtips_type1 = "Itemtips_type1";
        /// <summary>
        /// Itemtips_type1 through 9 form a numbered run. Itemtips_Nnm and the three Itemtips_Button
        /// keys below are separate.
        /// </summary>
        public static string Itemtips_type2 = "Itemtips_type2";
        public static string Itemtips_type3 = "Itemtips_type3";
        public static string Itemtips_type4 = "Itemtips_type4";
        public static string Itemtips_type5 = "Itemtips_type5";
        public static string Itemtips_type6 = "Itemtips_type6";
        public static string Itemtips_type7 = "Itemtips_type7";
        public static string Itemtips_type8 = "Itemtips_type8";
        public static string Itemtips_type9 = "Itemtips_type9";
        /// <summary>
        /// Itemtips_Nnm is spelled "Nnm" and its value repeats that spelling.
        /// </summary>
        public static string Itemtips_Nnm = "Itemtips_Nnm";
        /// <summary>
        /// Itemtips_Button starts at 5 and goes to 7. No keys for 1 to 4 exist under this prefix.
        /// </summary>
        public static string Itemtips_Button5 = "Itemtips_Button5";
        public static string Itemtips_Button6 = "Itemtips_Button6";
        public static string Itemtips_Button7 = "Itemtips_Button7";



        //创建日期：2015年5月15日
        //功能：强化室

        public static string Item_FenJie_Tips = "Item_FenJie_Tips";//分解后取得材料
        /// <summary>
        /// ItemUp, Decompose and MyGold have no prefix, so their values are those bare words.
        /// </summary>
        public static string ItemUp = "ItemUp";//分解提示

        public static string Decompose = "Decompose";//分解
        public static string MyGold = "MyGold";//拥有材料

        /// <summary>
        /// This key ends in "_info" and has no base key. Its trailing comment does not change its
        /// value.
        /// </summary>
        public static string Message_qianghuashibuzu_info = "Message_qianghuashibuzu_info";//强化失败



        /// <summary>
        /// Pve_FixeGold, Pve_OddsGold and Pve_Fight are standalone keys. "FixeGold" is spelled as
        /// shown.
        /// </summary>
        public static string Pve_FixeGold = "Pve_FixeGold";
        public static string Pve_OddsGold = "Pve_OddsGold";
        public static string Pve_Fight = "Pve_Fight";

        /// <summary>
        /// unlock_pve_level is all lower case.
        /// </summary>
        public static string unlock_pve_level = "unlock_pve_level";


        /// <summary>
        /// Hero_SeeInfo and Hero_Lvbuzu are standalone keys.
        /// </summary>
        public static string Hero_SeeInfo = "Hero_SeeInfo";
        public static string Hero_Lvbuzu = "Hero_Lvbuzu";

        //12个每日任务名称
        public static string DailyTasks_name1 = "DailyTasks_name1";
        /// <summary>
        /// The block comment gives one count, but the fields declared here run from
        /// DailyTasks_name1 to DailyTasks_name15. The code, not the comment, decides which keys
        /// exist.
        /// </summary>
        public static string DailyTasks_name2 = "DailyTasks_name2";
        public static string DailyTasks_name3 = "DailyTasks_name3";
        public static string DailyTasks_name4 = "DailyTasks_name4";
        public static string DailyTasks_name5 = "DailyTasks_name5";
        public static string DailyTasks_name6 = "DailyTasks_name6";
        public static string DailyTasks_name7 = "DailyTasks_name7";
        public static string DailyTasks_name8 = "DailyTasks_name8";
        public static string DailyTasks_name9 = "DailyTasks_name9";
        public static string DailyTasks_name10 = "DailyTasks_name10";
        public static string DailyTasks_name11 = "DailyTasks_name11";
        public static string DailyTasks_name12 = "DailyTasks_name12";
        public static string DailyTasks_name13 = "DailyTasks_name13";
        public static string DailyTasks_name14 = "DailyTasks_name14";
        public static string DailyTasks_name15 = "DailyTasks_name15";

        /// <summary>
        /// Game_tips runs from 1 to 26 with no gaps. Game_tips_desc below is a separate key.
        /// </summary>
        public static string Game_tips1 = "Game_tips1";
        public static string Game_tips2 = "Game_tips2";
        public static string Game_tips3 = "Game_tips3";
        public static string Game_tips4 = "Game_tips4";
        public static string Game_tips5 = "Game_tips5";
        public static string Game_tips6 = "Game_tips6";
        public static string Game_tips7 = "Game_tips7";
        public static string Game_tips8 = "Game_tips8";
        public static string Game_tips9 = "Game_tips9";
        public static string Game_tips10 = "Game_tips10";
        public static string Game_tips11 = "Game_tips11";
        public static string Game_tips12 = "Game_tips12";
        public static string Game_tips13 = "Game_tips13";
        public static string Game_tips14 = "Game_tips14";
        public static string Game_tips15 = "Game_tips15";
        public static string Game_tips16 = "Game_tips16";
        public static string Game_tips17 = "Game_tips17";
        public static string Game_tips18 = "Game_tips18";
        public static string Game_tips19 = "Game_tips19";
        public static string Game_tips20 = "Game_tips20";
        public static string Game_tips21 = "Game_tips21";
        public static string Game_tips22 = "Game_tips22";
        public static string Game_tips23 = "Game_tips23";
        public static string Game_tips24 = "Game_tips24";
        public static string Game_tips25 = "Game_tips25";
        public static string Game_tips26 = "Game_tips26";

        /// <summary>
        /// Game_tips_desc and Game_Jq_tips are unnumbered keys next to the numbered runs.
        /// </summary>
        public static string Game_tips_desc = "Game_tips_desc";
        public static string Game_Jq_tips = "Game_Jq_tips";

        /// <summary>
        /// Game_Jq_tips runs from 1 to 8. The unnumbered Game_Jq_tips above is a ninth, separate
        /// key.
        /// </summary>
        public static string Game_Jq_tips1 = "Game_Jq_tips1";
        public static string Game_Jq_tips2 = "Game_Jq_tips2";
        public static string Game_Jq_tips3 = "Game_Jq_tips3";
        public static string Game_Jq_tips4 = "Game_Jq_tips4";
        public static string Game_Jq_tips5 = "Game_Jq_tips5";
        public static string Game_Jq_tips6 = "Game_Jq_tips6";
        public static string Game_Jq_tips7 = "Game_Jq_tips7";
        public static string Game_Jq_tips8 = "Game_Jq_tips8";

        /// <summary>
        /// The challenge-count keys in this block are lower case with underscores.
        /// ke_tiaozhan_cish_buzu and tiaozhan_lenque keep their spellings exactly in their values.
        /// </summary>
        public static string jinri_ke_tiaozhan_cishu = "jinri_ke_tiaozhan_cishu";
        public static string tiaozhan_lenque = "tiaozhan_lenque";
        public static string ke_tiaozhan_cish_buzu = "ke_tiaozhan_cish_buzu";
        public static string goumai_tiaozhan_cishu = "goumai_tiaozhan_cishu";
        /// <summary>
        /// qiandao_title and no_soldier_no_hero stand alone.
        /// </summary>
        public static string qiandao_title = "qiandao_title";
        public static string no_soldier_no_hero = "no_soldier_no_hero";


        //地图节点难度
        public static string putong = "putong";
        /// <summary>
        /// putong, jingying, shishi and emeng form a set of four keys with no prefix.
        /// </summary>
        public static string jingying = "jingying";
        public static string shishi = "shishi";
        public static string emeng = "emeng";

        /// <summary>
        /// NewTask_Talk_info runs from 1 to 22 with no gaps.
        /// </summary>
        public static string NewTask_Talk_info1 = "NewTask_Talk_info1";
        public static string NewTask_Talk_info2 = "NewTask_Talk_info2";
        public static string NewTask_Talk_info3 = "NewTask_Talk_info3";
        public static string NewTask_Talk_info4 = "NewTask_Talk_info4";
        public static string NewTask_Talk_info5 = "NewTask_Talk_info5";
        public static string NewTask_Talk_info6 = "NewTask_Talk_info6";
        public static string NewTask_Talk_info7 = "NewTask_Talk_info7";
        public static string NewTask_Talk_info8 = "NewTask_Talk_info8";
        public static string NewTask_Talk_info9 = "NewTask_Talk_info9";
        public static string NewTask_Talk_info10 = "NewTask_Talk_info10";
        public static string NewTask_Talk_info11 = "NewTask_Talk_info11";
        public static string NewTask_Talk_info12 = "NewTask_Talk_info12";
        public static string NewTask_Talk_info13 = "NewTask_Talk_info13";
        public static string NewTask_Talk_info14 = "NewTask_Talk_info14";
        public static string NewTask_Talk_info15 = "NewTask_Talk_info15";
        public static string NewTask_Talk_info16 = "NewTask_Talk_info16";
        public static string NewTask_Talk_info17 = "NewTask_Talk_info17";
        public static string NewTask_Talk_info18 = "NewTask_Talk_info18";
        public static string NewTask_Talk_info19 = "NewTask_Talk_info19";
        public static string NewTask_Talk_info20 = "NewTask_Talk_info20";
        public static string NewTask_Talk_info21 = "NewTask_Talk_info21";
        public static string NewTask_Talk_info22 = "NewTask_Talk_info22";

        //武将任务
        public static string Task_Name1 = "Task_Name1";
        /// <summary>
        /// Task_Name keys use a capital N. "Task_Name1" and "Task_name1" are different fields with
        /// different values, and C# string comparison is case-sensitive by default, so the two
        /// families never collide.
        /// </summary>
        public static string Task_Name1_info = "Task_Name1_info";

        /// <summary>
        /// Only some Task_Name entries have Talk_info keys. Task_Name1 has two, Task_Name3 has one,
        /// and Task_Name2 has none.
        /// </summary>
        public static string Task_Name1_Talk_info1 = "Task_Name1_Talk_info1";
        public static string Task_Name1_Talk_info2 = "Task_Name1_Talk_info2";

        /// <summary>
        /// Task_Name2 has only a base key and an "_info" key.
        /// </summary>
        public static string Task_Name2 = "Task_Name2";
        public static string Task_Name2_info = "Task_Name2_info";

        /// <summary>
        /// Task_Name3 has one Talk_info key.
        /// </summary>
        public static string Task_Name3 = "Task_Name3";
        public static string Task_Name3_info = "Task_Name3_info";
        public static string Task_Name3_Talk_info1 = "Task_Name3_Talk_info1";

        /// <summary>
        /// The Task_Name numbers jump by 10 from here on, with occasional second entries such as
        /// 22, 32, 102, 142 and 172.
        /// </summary>
        public static string Task_Name11 = "Task_Name11";
        public static string Task_Name11_info = "Task_Name11_info";

        /// <summary>
        /// Task_Name21 carries two Talk_info keys.
        /// </summary>
        public static string Task_Name21 = "Task_Name21";
        public static string Task_Name21_info = "Task_Name21_info";
        public static string Task_Name21_Talk_info1 = "Task_Name21_Talk_info1";
        public static string Task_Name21_Talk_info2 = "Task_Name21_Talk_info2";

        public static string Task_Name22 = "Task_Name22";
        public static string Task_Name22_info = "Task_Name22_info";

        /// <summary>
        /// Task_Name31 carries one Talk_info key.
        /// </summary>
        public static string Task_Name31 = "Task_Name31";
        public static string Task_Name31_info = "Task_Name31_info";
        public static string Task_Name31_Talk_info1 = "Task_Name31_Talk_info1";

        public static string Task_Name32 = "Task_Name32";
        public static string Task_Name32_info = "Task_Name32_info";

        /// <summary>
        /// Task_Name41 and 51 have only a base key and an "_info" key.
        /// </summary>
        public static string Task_Name41 = "Task_Name41";
        public static string Task_Name41_info = "Task_Name41_info";

        public static string Task_Name51 = "Task_Name51";
        public static string Task_Name51_info = "Task_Name51_info";

        /// <summary>
        /// Task_Name61 carries two Talk_info keys.
        /// </summary>
        public static string Task_Name61 = "Task_Name61";
        public static string Task_Name61_info = "Task_Name61_info";
        public static string Task_Name61_Talk_info1 = "Task_Name61_Talk_info1";
        public static string Task_Name61_Talk_info2 = "Task_Name61_Talk_info2";

        public static string Task_Name71 = "Task_Name71";
        public static string Task_Name71_info = "Task_Name71_info";

        /// <summary>
        /// Task_Name81 carries one Talk_info key. The Task_Name entries after it have none.
        /// </summary>
        public static string Task_Name81 = "Task_Name81";
        public static string Task_Name81_info = "Task_Name81_info";
        public static string Task_Name81_Talk_info1 = "Task_Name81_Talk_info1";

        public static string Task_Name91 = "Task_Name91";
        public static string Task_Name91_info = "Task_Name91_info";
  
        /// <summary>
        /// Task_Name101 and 102 are separate entries, each with its own "_info" key.
        /// </summary>
        public static string Task_Name101 = "Task_Name101";
        public static string Task_Name101_info = "Task_Name101_info";

        public static string Task_Name102 = "Task_Name102";
        public static string Task_Name102_info = "Task_Name102_info";

        public static string Task_Name111 = "Task_Name111";
        public static string Task_Name111_info = "Task_Name111_info";

        public static string Task_Name121 = "Task_Name121";
        public static string Task_Name121_info = "Task_Name121_info";

        public static string Task_Name131 = "Task_Name131";
        public static string Task_Name131_info = "Task_Name131_info";

        /// <summary>
        /// Task_Name141 and 142 follow the same two-entry pattern.
        /// </summary>
        public static string Task_Name141 = "Task_Name141";
        public static string Task_Name141_info = "Task_Name141_info";

        public static string Task_Name142 = "Task_Name142";
        public static string Task_Name142_info = "Task_Name142_info";

        public static string Task_Name151 = "Task_Name151";
        public static string Task_Name151_info = "Task_Name151_info";

        public static string Task_Name161 = "Task_Name161";
        public static string Task_Name161_info = "Task_Name161_info";

        /// <summary>
        /// Task_Name171 and 172 follow the same two-entry pattern.
        /// </summary>
        public static string Task_Name171 = "Task_Name171";
        public static string Task_Name171_info = "Task_Name171_info";

        public static string Task_Name172 = "Task_Name172";
        public static string Task_Name172_info = "Task_Name172_info";

        public static string Task_Name181 = "Task_Name181";
        public static string Task_Name181_info = "Task_Name181_info";

        /// <summary>
        /// Task_Name191 is the last Task_Name entry.
        /// </summary>
        public static string Task_Name191 = "Task_Name191";
        public static string Task_Name191_info = "Task_Name191_info";

        //活动系统
        public static string LvActivation1_info1 = "LvActivation1_info1";//内政富民
        /// <summary>
        /// The LvActivation keys number the activation first and the info second, as in
        /// "LvActivation1_info2". Activations 1, 3, 4, 6 and 10 have more than one info key.
        /// </summary>
        public static string LvActivation1_info2 = "LvActivation1_info2";   

        /// <summary>
        /// Trailing comments on these lines describe content that never enters the value. The field
        /// yields only "LvActivation2_info1".
        /// </summary>
        public static string LvActivation2_info1 = "LvActivation2_info1";//内奸作乱，真正凶手为？
        /// <summary>
        /// LvActivation3 has three info keys, more than any other activation here.
        /// </summary>
        public static string LvActivation3_info1 = "LvActivation3_info1";//丢失的城池
        public static string LvActivation3_info2 = "LvActivation3_info2";
        public static string LvActivation3_info3 = "LvActivation3_info3";
        public static string LvActivation4_info1 = "LvActivation4_info1";
        public static string LvActivation4_info2 = "LvActivation4_info2";

        /// <summary>
        /// Activations 5, 7, 8, 9 and 11 to 15 each have only info1.
        /// </summary>
        public static string LvActivation5_info1 = "LvActivation5_info1";//沙场逐鹿

        public static string LvActivation6_info1 = "LvActivation6_info1";//一见钟情，三顾茅庐，你能得到的部将朋友是。
        public static string LvActivation6_info2 = "LvActivation6_info2";
        public static string LvActivation7_info1 = "LvActivation7_info1";//天妒英才
        public static string LvActivation8_info1 = "LvActivation8_info1";//魏蜀吴三分
        public static string LvActivation9_info1 = "LvActivation9_info1";//曹魏篡权

        /// <summary>
        /// LvActivation10 has two info keys.
        /// </summary>
        public static string LvActivation10_info1 = "LvActivation10_info1";//三国大战
        public static string LvActivation10_info2 = "LvActivation10_info2";

        public static string LvActivation11_info1 = "LvActivation11_info1";//水淹七军

        public static string LvActivation12_info1 = "LvActivation12_info1";//十面埋伏

        public static string LvActivation13_info1 = "LvActivation13_info1";//蜀入西川。

        public static string LvActivation14_info1 = "LvActivation14_info1";//夷陵之战

        /// <summary>
        /// LvActivation15_info1 is the highest activation key declared.
        /// </summary>
        public static string LvActivation15_info1 = "LvActivation15_info1";//九伐中原，魏国失踪的弟兄们。
        
        //活动系统功能不能使用
        public static string huodong_jiesuo = "huodong_jiesuo";

        /// <summary>
        /// Hero_dianjiangloser and Hero_dianjiangloser_max are separate keys, the second extending
        /// the first with "_max".
        /// </summary>
        public static string Hero_dianjiangloser = "Hero_dianjiangloser";//武将被占领次数

        public static string Hero_dianjiangloser_max = "Hero_dianjiangloser_max";//武将达到最大被占领次数

        /// <summary>
        /// not_choujiang_yet and juli_danwei are lower-case keys with no prefix.
        /// </summary>
        public static string not_choujiang_yet = "not_choujiang_yet";//未抽奖

        public static string juli_danwei = "juli_danwei";//距离单位

        /// <summary>
        /// mianzhan_baohu_jiechu and its "_desc" variant are a pair by spelling only.
        /// </summary>
        public static string mianzhan_baohu_jiechu = "mianzhan_baohu_jiechu";//免战或保护界面解除
        public static string mianzhan_baohu_jiechu_desc = "mianzhan_baohu_jiechu_desc";
    
        /// <summary>
        /// Honorary_name runs from 1 to 17 with no gaps.
        /// </summary>
        public static string Honorary_name1 = "Honorary_name1";
        public static string Honorary_name2 = "Honorary_name2";
        public static string Honorary_name3 = "Honorary_name3";
        public static string Honorary_name4 = "Honorary_name4";
        public static string Honorary_name5 = "Honorary_name5";
        public static string Honorary_name6 = "Honorary_name6";
        public static string Honorary_name7 = "Honorary_name7";
        public static string Honorary_name8 = "Honorary_name8";
        public static string Honorary_name9 = "Honorary_name9";
        public static string Honorary_name10 = "Honorary_name10";
        public static string Honorary_name11 = "Honorary_name11";
        public static string Honorary_name12 = "Honorary_name12";
        public static string Honorary_name13 = "Honorary_name13";
        public static string Honorary_name14 = "Honorary_name14";
        public static string Honorary_name15 = "Honorary_name15";
        public static string Honorary_name16 = "Honorary_name16";
        public static string Honorary_name17 = "Honorary_name17";

        /// <summary>
        /// RankMultiDesc and already_read use different naming styles, and each value copies its
        /// own style.
        /// </summary>
        public static string RankMultiDesc = "RankMultiDesc";
        public static string already_read = "already_read";

        /// <summary>
        /// Admin is a bare English word. MailDesc and Email_name spell "Mail" differently.
        /// </summary>
        public static string Admin = "Admin";
        public static string MailDesc = "MailDesc";//手动输入邮件内容提示
        public static string Email_name = "Email_name";
        /// <summary>
        /// paihangpang_youjian_title and paihangpang_youjian_zhengwen share a prefix. The Email_
        /// keys around them are independent.
        /// </summary>
        public static string paihangpang_youjian_title = "paihangpang_youjian_title";
        public static string paihangpang_youjian_zhengwen = "paihangpang_youjian_zhengwen";
        public static string Email_fajianren = "Email_fajianren";
        public static string Email_fujian = "Email_fujian";

        /// <summary>
        /// huoyuedu_buzu stands alone.
        /// </summary>
        public static string huoyuedu_buzu = "huoyuedu_buzu";//活跃度不足

        /// <summary>
        /// rmb_yuan and rmb are separate keys, and "rmb" is a prefix of "rmb_yuan".
        /// </summary>
        public static string rmb_yuan = "rmb_yuan";
        public static string rmb = "rmb";

        /// <summary>
        /// no_count_left_for_jingying_guanka is a long lower-case key spelled out in full.
        /// </summary>
        public static string no_count_left_for_jingying_guanka = "no_count_left_for_jingying_guanka";
        
        //技能学习不超过500级
        public static string Skill_up_xianzhi = "Skill_up_xianzhi";
        //将领等级不超过500级
        public static string Hero_zhuansheng_Lv = "Hero_zhuansheng_Lv";

        /// <summary>
        /// denglu_info1 and denglu_info2 are numbered lower-case keys.
        /// </summary>
        public static string denglu_info1 = "denglu_info1";
        public static string denglu_info2 = "denglu_info2";

        /// <summary>
        /// username_too_short and password_too_short are English lower-case keys.
        /// </summary>
        public static string username_too_short = "username_too_short";
        public static string password_too_short = "password_too_short";

        //20150831
        public static string zhuangbei_shuxing = "zhuangbei_shuxing";
        /// <summary>
        /// suiji_shuxing and taozhuang_shuxing follow zhuangbei_shuxing. All three are separate
        /// keys.
        /// </summary>
        public static string suiji_shuxing = "suiji_shuxing";
        public static string taozhuang_shuxing = "taozhuang_shuxing";

        /// <summary>
        /// Hero_zhuansheng_loser, lv1 and lv2 are separate from Hero_zhuansheng_Lv above. "Lv" with
        /// a capital L and "lv1" with a lower-case l are different spellings.
        /// </summary>
        public static string Hero_zhuansheng_loser = "Hero_zhuansheng_loser";
        public static string Hero_zhuansheng_lv1 = "Hero_zhuansheng_lv1";
        public static string Hero_zhuansheng_lv2 = "Hero_zhuansheng_lv2";
        /// <summary>
        /// confirm_add_friend_ok and confirm_add_friend_fail form an ok/fail pair by spelling only.
        /// </summary>
        public static string confirm_add_friend_ok = "confirm_add_friend_ok";
        public static string confirm_add_friend_fail = "confirm_add_friend_fail";

        /// <summary>
        /// DropNo_Hero stands alone.
        /// </summary>
        public static string DropNo_Hero = "DropNo_Hero";

        /// <summary>
        /// HonoraryAward_Button and HonoraryAward_Tips are separate from the numbered info keys
        /// below.
        /// </summary>
        public static string HonoraryAward_Button = "HonoraryAward_Button";
        public static string HonoraryAward_Tips = "HonoraryAward_Tips";

        /// <summary>
        /// HonoraryAward_info runs from 1 to 7.
        /// </summary>
        public static string HonoraryAward_info1 = "HonoraryAward_info1";
        public static string HonoraryAward_info2 = "HonoraryAward_info2";
        public static string HonoraryAward_info3 = "HonoraryAward_info3";
        public static string HonoraryAward_info4 = "HonoraryAward_info4";
        public static string HonoraryAward_info5 = "HonoraryAward_info5";
        public static string HonoraryAward_info6 = "HonoraryAward_info6";
        public static string HonoraryAward_info7 = "HonoraryAward_info7";

        /// <summary>
        /// Hero_choujianghuode stands alone.
        /// </summary>
        public static string Hero_choujianghuode = "Hero_choujianghuode";//抽奖获得的将领

        /// <summary>
        /// Money_Company stands alone, and its value is "Money_Company" whatever its trailing
        /// comment says.
        /// </summary>
        public static string Money_Company = "Money_Company";//单位

        /// <summary>
        /// Back_Home, HomeTown_chaogong and UI_ClickNum are three unrelated keys.
        /// </summary>
        public static string Back_Home = "Back_Home";
        public static string HomeTown_chaogong = "HomeTown_chaogong";
        public static string UI_ClickNum = "UI_ClickNum";

        /// <summary>
        /// The Friend_ keys mix UI and Button segments. Friend_UI_gongfengMun_time extends
        /// Friend_UI_gongfengMun but is an independent key.
        /// </summary>
        public static string Friend_UI_qiecuoMun = "Friend_UI_qiecuoMun";
        public static string Friend_UI_gongfengMun = "Friend_UI_gongfengMun";
        public static string Friend_UI_gongfengMun_time = "Friend_UI_gongfengMun_time";
        public static string Friend_Button_qiecuo = "Friend_Button_qiecuo";
        public static string Friend_UI_qiecuo_tips = "Friend_UI_qiecuo_tips";
        /// <summary>
        /// Friend_UI_qiecuo_tipsInfo1 has no sibling numbered 2 here.
        /// </summary>
        public static string Friend_UI_qiecuo_tipsInfo1 = "Friend_UI_qiecuo_tipsInfo1";

        /// <summary>
        /// These two keys begin with "Ftiend", and the values repeat that exact spelling. They do
        /// not match the Friend_ keys above.
        /// </summary>
        public static string Ftiend_InvitationLv = "Ftiend_InvitationLv";
        public static string Ftiend_InvitationMy = "Ftiend_InvitationMy";
        
        //创建时间：2015年9月29日
        //功能：活动界面（限时活动）
        public static string UI_HuoDong_icon = "UI_HuoDong_icon";

        //创建时间：2015年9月30日
        //功能：活动界面
        public static string UI_HuoDong_tips = "UI_HuoDong_tips";
        /// <summary>
        /// UI_HuoDong_SubTab runs from 1 to 6.
        /// </summary>
        public static string UI_HuoDong_SubTab1 = "UI_HuoDong_SubTab1";
        public static string UI_HuoDong_SubTab2 = "UI_HuoDong_SubTab2";
        public static string UI_HuoDong_SubTab3 = "UI_HuoDong_SubTab3";
        public static string UI_HuoDong_SubTab4 = "UI_HuoDong_SubTab4";
        public static string UI_HuoDong_SubTab5 = "UI_HuoDong_SubTab5";
        public static string UI_HuoDong_SubTab6 = "UI_HuoDong_SubTab6";
        /// <summary>
        /// Button_chongzhi and Button_libao sit inside the HuoDong block but carry the Button_
        /// prefix.
        /// </summary>
        public static string Button_chongzhi = "Button_chongzhi";
        public static string Button_libao = "Button_libao";
        /// <summary>
        /// The YueKa keys include numbered entries (YueKa1 and YueKa2), numbered yuanbao entries 1
        /// to 3, and an "_No" entry. All six are independent keys.
        /// </summary>
        public static string UI_HuoDong_YueKa1 = "UI_HuoDong_YueKa1";
        public static string UI_HuoDong_YueKa_yuanbao1 = "UI_HuoDong_YueKa_yuanbao1";
        public static string UI_HuoDong_YueKa_yuanbao2 = "UI_HuoDong_YueKa_yuanbao2";
        public static string UI_HuoDong_YueKa_yuanbao3 = "UI_HuoDong_YueKa_yuanbao3";
        public static string UI_HuoDong_YueKa_No = "UI_HuoDong_YueKa_No";
        public static string UI_HuoDong_YueKa2 = "UI_HuoDong_YueKa2";

        /// <summary>
        /// UI_MaxName_Len stands alone.
        /// </summary>
        public static string UI_MaxName_Len = "UI_MaxName_Len";
        
        /// <summary>
        /// RollingNotice runs from 1 to 9 with no prefix.
        /// </summary>
        public static string RollingNotice1 = "RollingNotice1";
        public static string RollingNotice2 = "RollingNotice2";
        public static string RollingNotice3 = "RollingNotice3";
        public static string RollingNotice4 = "RollingNotice4";
        public static string RollingNotice5 = "RollingNotice5";
        public static string RollingNotice6 = "RollingNotice6";
        public static string RollingNotice7 = "RollingNotice7";
        public static string RollingNotice8 = "RollingNotice8";
        public static string RollingNotice9 = "RollingNotice9";

        /// <summary>
        /// Honorary_NO1 to 3 use upper-case "NO", unlike the Honorary_name keys, and
        /// Honorary_wangzhe is unnumbered.
        /// </summary>
        public static string Honorary_NO1 = "Honorary_NO1";
        public static string Honorary_NO2 = "Honorary_NO2";
        public static string Honorary_NO3 = "Honorary_NO3";
        public static string Honorary_wangzhe = "Honorary_wangzhe";

        /// <summary>
        /// Store_ingot_frist is spelled "frist", and its value repeats that spelling exactly.
        /// </summary>
        public static string Store_ingot_frist = "Store_ingot_frist";//商城充值钻石优惠

        /// <summary>
        /// qianggong_today, cost_qianggongling and cost_qianggongling_tips are separate lower-case
        /// keys. The third extends the second by "_tips".
        /// </summary>
        public static string qianggong_today = "qianggong_today";//今日已使用枪弓令次数
        public static string cost_qianggongling = "cost_qianggongling";//花费枪弓令次数
        public static string cost_qianggongling_tips = "cost_qianggongling_tips";//花费枪弓令次数进行积分赛提示

        /// <summary>
        /// cost_token_unlock_zuheji is spelled out in full. It does not combine with token_unlock
        /// below to form any value.
        /// </summary>
        public static string cost_token_unlock_zuheji = "cost_token_unlock_zuheji";

        //新增系统
        public static string token_unlock = "token_unlock";
        /// <summary>
        /// These zuheji-related keys are independent English-phrase keys. reach_max_skill_level
        /// ends this block.
        /// </summary>
        public static string not_select_used_zuheji = "not_select_used_zuheji";
        public static string unlock_pre_zuheji_first = "unlock_pre_zuheji_first";
        public static string unlock_zuheji_first = "unlock_zuheji_first";
        public static string active_zuheji_first = "active_zuheji_first";
        public static string reach_max_skill_level = "reach_max_skill_level";//技能等级已达上限

        /// <summary>
        /// Ronglian_Button and Duanzao_Button end in "_Button", the reverse of the Button_ prefix
        /// used elsewhere.
        /// </summary>
        public static string Ronglian_Button = "Ronglian_Button";//熔炼
    /// <summary>
    /// The indentation steps back from here on, but these fields are still members of textConfig.
    /// Its closing brace comes after the last field, so they are reached as
    /// Config.textConfig.Duanzao_Button like the rest.
    /// </summary>
    public static string Duanzao_Button = "Duanzao_Button";//武将-武将信息-穿/卸-装备界面-人物界面-锻造
    /// <summary>
    /// General_JiHuo1 to 3 form a numbered run under the General_ prefix.
    /// </summary>
    public static string General_JiHuo1 = "General_JiHuo1";//已激活
    public static string General_JiHuo2 = "General_JiHuo2";//该天赋已激活
    public static string General_JiHuo3 = "General_JiHuo3";//您尚未激活全部前置天赋。
    /// <summary>
    /// SkillSet_Button_Use1 and Use2 are distinct from SkillSet_JiHuo_info1 and info2. All four are
    /// standalone keys.
    /// </summary>
    public static string SkillSet_Button_Use1 = "SkillSet_Button_Use1";//已发挥
    public static string SkillSet_Button_Use2 = "SkillSet_Button_Use2";//未激活
    /// <summary>
    /// The long trailing comment does not enter the value, which is only "SkillSet_JiHuo_info1".
    /// </summary>
    public static string SkillSet_JiHuo_info1 = "SkillSet_JiHuo_info1";//该武将已在之前的招募中获得过解锁道具，无需重复激活
    public static string SkillSet_JiHuo_info2 = "SkillSet_JiHuo_info2";//该精力技已激活
    //武器类型tips
    public static string Ronglian_Title1 = "Ronglian_Title1";
    /// <summary>
    /// Ronglian_Title1 to 4 are separate from Ronglian_Button.
    /// </summary>
    public static string Ronglian_Title2 = "Ronglian_Title2";
    public static string Ronglian_Title3 = "Ronglian_Title3";
    public static string Ronglian_Title4 = "Ronglian_Title4";
    //武将品阶颜色
    public static string WuJiang_YanSe1 = "WuJiang_YanSe1";
    /// <summary>
    /// WuJiang_YanSe1 to 4 use internal capitals. The earlier wujiang keys are lower case, so the
    /// spellings do not overlap.
    /// </summary>
    public static string WuJiang_YanSe2 = "WuJiang_YanSe2";
    public static string WuJiang_YanSe3 = "WuJiang_YanSe3";
    public static string WuJiang_YanSe4 = "WuJiang_YanSe4";

    //归魂
    public static string UI_ronghun_button1 = "UI_ronghun_button1";//归魂武将
    /// <summary>
    /// UI_ronghun_button1 and button2 differ only in the digit. UI_ronghun_info and
    /// UI_ronghun_yuanbao are separate keys in the same family.
    /// </summary>
    public static string UI_ronghun_button2 = "UI_ronghun_button2";//归魂道具
    public static string UI_ronghun_info = "UI_ronghun_info";
    public static string UI_ronghun_yuanbao = "UI_ronghun_yuanbao";
    //合成
    public static string UI_HeCheng_Num = "UI_HeCheng_Num";
    /// <summary>
    /// UI_HeCheng_Num and UI_HeCheng_info use a capital C inside "HeCheng". Earlier keys write
    /// "hecheng" in lower case, so these are different strings.
    /// </summary>
    public static string UI_HeCheng_info = "UI_HeCheng_info";

    

    /// <summary>
    /// General_tips is the last field of textConfig. The brace after the blank lines closes
    /// textConfig, and the final brace closes Config.
    /// </summary>
    public static string General_tips = "General_tips";//尚未集齐继承该天赋所需碎片进行武将升级.



}
    
}
