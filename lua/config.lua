-- The game's config data, served by g_get_config / g_get_id_list / g_get_text (main.lua).
-- Each table is keyed by the name C# asks for (Config.*.cs) and holds records by id; a record's
-- fields are named as the Config classes read them. text[key][lang] holds the strings.
-- Records are here only for what a job reaches.
return {
    -- Read by GlobleParam.Start, added on the first game state. The values are placeholders.
    Setting = {
        [26] = { Id = 26, Key = "MoJinXiaoWeiBonus", Value = 0 },
        [91] = { Id = 91, Key = "CiKeBonus", Value = 0 },
        [92] = { Id = 92, Key = "HeroTowerBonus", Value = 0 },
        [107] = { Id = 107, Key = "ArVariable", Value = 0 },
        [108] = { Id = 108, Key = "ArLvVariable", Value = 0 },
        [109] = { Id = 109, Key = "MrVariable", Value = 0 },
        [110] = { Id = 110, Key = "MrLvVariable", Value = 0 },
        [111] = { Id = 111, Key = "BpVariable", Value = 0 },
        [112] = { Id = 112, Key = "BpLvVariable", Value = 0 },
        [113] = { Id = 113, Key = "CrtVariable", Value = 0 },
        [114] = { Id = 114, Key = "CrtLvVariable", Value = 0 },
    },
    -- Town buildings: id = type * 1000 + level (BuildingMgr); Resource is the model's path (All).
    Building = {
        [100104001] = { Id = 100104001, Resource = "Building/BuilderHut/BuilderHut1", GrassSize = 2, BaseSize = 2 },
        [100107001] = { Id = 100107001, Resource = "Building/GoldProducer/GoldProducer1", GrassSize = 3, BaseSize = 3 },
        [100109001] = { Id = 100109001, Resource = "Building/TownHall/TownHall1", GrassSize = 4, BaseSize = 4 },
        [100115001] = { Id = 100115001, Resource = "Building/Wall/Wall1", GrassSize = 1, BaseSize = 1 },
        [100116001] = { Id = 100116001, Resource = "Building/ArcherTower/ArcherTower1", GrassSize = 3, BaseSize = 3, AttackDistance = 25600 },
        [100114001] = { Id = 100114001, Resource = "Building/SpellFactory/SpellFactory1", GrassSize = 3, BaseSize = 3 },
        [100124001] = { Id = 100124001, Resource = "Building/SpellTrap/SpellTrap1", GrassSize = 1, BaseSize = 0 },
        [100112001] = { Id = 100112001, Resource = "Building/ArmyCamp/ArmyCamp1", GrassSize = 5, BaseSize = 3 },
        [100121001] = { Id = 100121001, Resource = "Building/HeroPlatform/HeroPlatform1", GrassSize = 4, BaseSize = 2 },
        -- Ruins (level 99 of a type, BuildingMgr.GetDeadResID) and a fallen soldier's grave.
        [100107099] = { Id = 100107099, Resource = "Building/Debris/Debris3", GrassSize = 3, BaseSize = 3 },
        [100109099] = { Id = 100109099, Resource = "Building/Debris/Debris4", GrassSize = 4, BaseSize = 4 },
        [100116099] = { Id = 100116099, Resource = "Building/Debris/Debris3", GrassSize = 3, BaseSize = 3 },
        [100127001] = { Id = 100127001, Resource = "Building/NPCGrave/NPCGrave1", GrassSize = 1, BaseSize = 0 },
    },
    -- The builder hut's worker (ActorMgr.CreateServant): move speed, and its model's path (All).
    NpcServant = {
        [100202001] = { Id = 100202001, Sp = 1000, Resource = "Actor/GRen/GRen1" },
        [100201001] = { Id = 100201001, Sp = 1000, Resource = "Actor/ShiNv/ShiNv1" },
    },
    -- Soldiers (ActorMgr.CreateActor): NPCType picks the actor type (ActorMgr.ToActorType), and
    -- the model's path (All).
    NpcSoldier = {
        [100301001] = { Id = 100301001, NPCType = 1, Resource = "Actor/DBing/DBing1" },
        [100301002] = { Id = 100301002, NPCType = 1, Resource = "Actor/DBing/DBing2" },
    },
    -- Heroes: the model's path (All) of the id a hero's stats carry (g_entity_new).
    Hero = {
        [100401001] = { Id = 100401001, Resource = "Actor/Hero/Hero1" },
    },
    -- Skills and buffs (UniversalSkill, Buff; g_skill_cast and g_calc_* read the damage fields).
    -- Process 3 strikes at once, 2 throws a projectile (Curvature 1 a straight line, 2 a curve;
    -- FlySpeed in thousandths of a grid cell a second); TargetBase 2 / TargetDesc 1 hit the target.
    Skill = {
        -- A soldier's blow, the hero's arrow and the tower's arrow, which weakens its target (buff).
        [100501001] = { Id = 100501001, Process = 3, TargetBase = 2, TargetDesc = 1, SkillAttack = 1, ApMulti = 1000 },
        [100501002] = { Id = 100501002, Process = 2, Curvature = 1, FlySpeed = 10000, ThrowEffect = "Effect/Arrow",
            TargetBase = 2, TargetDesc = 1, SkillAttack = 1, ApMulti = 1000 },
        [100501003] = { Id = 100501003, Process = 2, Curvature = 2, FlySpeed = 8000, ThrowEffect = "Effect/Arrow",
            TargetBase = 2, TargetDesc = 1, SkillAttack = 1, ApMulti = 1000, bufferid = { 100601001 } },
        -- A combined skill (ZuHeJiNeng): 3 grid cells round its point, the other camp, two hits.
        [100502001] = { Id = 100502001, TargetDesc = 2, DescParam = { 3000 }, Stand = 2, Ptime = 2000, Itime = 1000,
            FixedDamageData = 30 },
        -- Buffs: AD -5 for 3 s (ApAdd, type 7); buff 17, the shield that Entity.DoHurt breaks: 50 HP
        -- for 10 s (type 35, the script's).
        [100601001] = { Id = 100601001, BuffEffectType = { 7 }, Data = { -5 }, DataAdd = { 0 }, persisttime = 3000 },
        [17] = { Id = 17, BuffEffectType = { 35 }, Data = { 50 }, DataAdd = { 0 }, persisttime = 10000 },
    },
    text = {
        Shijian_miao = { CN = "s" },
        Shijian_fenzhong = { CN = "m" },
    },
}
