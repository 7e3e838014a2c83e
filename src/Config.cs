using UnityEngine;

public partial class Config
{
    /// <summary>
    /// 文字设定
    /// </summary>
    public partial class textConfig
    {
        /// <summary>
        /// Defaults to "CN" each time a textConfig is constructed. A change made at runtime applies
        /// to every reader of Config.text.
        /// </summary>
        public string lang = "CN"; // 设定语言
    }
    /// <summary>
    /// One shared instance reached through Config.text. The field is not readonly, so assigning a
    /// new textConfig replaces it for every reader, and any values already set on the old one are
    /// lost.
    /// </summary>
    public static textConfig text = new textConfig();

    /// <summary>
    /// All static tables in Config are created together when the Config type is first used. The
    /// nested types are partial and declared elsewhere, so their fields come from those
    /// declarations.
    /// </summary>
    public static Config._All All = new Config._All();

    /// <summary>
    /// ID列表
    /// </summary>
    public static Config._ID_List ID_List = new Config._ID_List();

    /// <summary>
    /// 英雄升级消耗
    /// </summary>
    public static Config._HeroLvCost HeroLvCost = new Config._HeroLvCost();


    /// <summary>
    /// 随从相关基础设定
    /// </summary>
    public static Config._NpcServant NpcServant = new Config._NpcServant();

    /// <summary>
    /// 随从升级/觉醒所需材料 
    /// </summary>
    public static Config._NpcSoldier NpcSoldier = new Config._NpcSoldier();

    /// <summary>
    /// 各方面计算公式
    /// </summary>
    public static Config._Formula Formula = new Config._Formula();

    /// <summary>
    /// 建筑略图
    /// </summary>
    public static Config._Building Building = new Config._Building();

    /// <summary>
    /// 游戏初期值
    /// </summary>
    public static Config._init init = new Config._init();

    /// <summary>
    ///  建筑各种限制
    /// </summary>
    public static Config._BuildingNumLimit BuildingNumLimit = new Config._BuildingNumLimit();

    /// <summary>
    ///  建筑升级限制
    /// </summary>
    public static Config._UpgradeNumLimit UpgradeNumLimit = new Config._UpgradeNumLimit();

    /// <summary>
    /// 关卡宝箱
    /// </summary>
    public static Config._GuanQiaBaoXiang GuanQiaBaoXiang = new Config._GuanQiaBaoXiang();

    /// 商店价格
    public static Config._Store Store = new Config._Store();

    /// <summary>
    /// 初期拥有自然地形
    /// </summary>
    public static Config._DefaultScene DefaultScene = new Config._DefaultScene();

    /// 幸运礼物奖励
    public static Config._LuckyReward LuckyReward = new Config._LuckyReward();

    /// 幸运礼物奖励
    public static Config._LuckyFriends LuckyFriends = new Config._LuckyFriends();

    /// <summary>
    /// Like the fields around it, this is created once, shared, and can be reassigned by any
    /// caller.
    /// </summary>
    public static Config._ClickFriends ClickFriends = new Config._ClickFriends();

    /// 所有物品类型ID 及其加速等级
    public static Config._Item Item = new Config._Item();
    /// 所有货币类型
    public static Config._Money Money = new Config._Money();

    /// 个人技能列表，包括施放限定，使用所消耗的MP 与士气。
    public static Config._SkillSet SkillSet = new Config._SkillSet();

    /// 伙伴技能升级消耗
    public static Config._SkillUpCost SkillUpCost = new Config._SkillUpCost();

    ///伙伴技能说明
    public static Config._Skill Skill = new Config._Skill();

    ///设定表
    public static Config._Setting Setting = new Config._Setting();
    /// 等级经验值
    public static Config._Exp Exp = new Config._Exp();
}
