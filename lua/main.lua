-- The game's script layer in its plainest working form: the globals C# calls (SDKMain.Call).
-- C# is reached through Unity.Call (objects and static wrappers) and Dradetix.Call (handlers).
local ffi = require("ffi")
local config = require("config")

-- Listeners by event name; g_event_trigger hands each event to them in the order they came.
local listeners = {}

function g_event_listen(name, fn)
    listeners[name] = listeners[name] or {}
    table.insert(listeners[name], fn)
end

function g_event_trigger(name, ...)
    for _, fn in ipairs(listeners[name] or {}) do
        fn(...)
    end
end

-- Calls queued for Unity.Flush: each entry is {tag, object, method, arguments...}.
g_from_lua_array = {}

function __init__()
    g_event_trigger("script.init")
end

function __update__()
    Unity.Flush()
    g_event_trigger("script.update")
end

-- An entity's StructProperty (src/StructProperty.cs: 54 four-byte fields, then 8 bools), in zeroed
-- C memory outside the state, so the old scene's entities can still read it after a reload closes
-- the state; C# gets its address.
ffi.cdef[[
typedef struct {
    uint32_t gid;
    int32_t camp, id, x, y, hp, hp_base, hp_max, hp_hudun, ad, ad_base, mp, mp_base, level,
        dist_att_min, dist_att_max, ar, ar_base, mr, mr_base, shanbi, mingzhong, baoji, kangbao;
    float mianshang, yishang;
    int32_t gongsu, gongsu_base, yisu, yisu_base, skill_common, skill_nuqi, skill_nuqi_level,
        skill_hejiji, skill_hejiji_level;
    float jinengshanghai, jinengjianzhushanhai;
    int32_t baojishanghai_base, baojishanghai, nuqi_jisha_jianzhu, nuqi_huifu_speed, nuqi, nuqi_init,
        jishahuinu, shifanghuinu, zhiliaoxiaoguo, hit_doing, shuchu_hurt, shuchu_heal, rate_destroy,
        time_passed, size_grass, size_base, size_expend;
    bool is_remote, is_mp, is_die, is_baohu, can_move, can_atk, mianyi_ad, mianyi_mp;
} StructProperty;
void *calloc(size_t count, size_t size);
]]
local entities = {}

-- The stats of the entities C# creates next, one table of StructProperty fields each (a unit's
-- hp, hp_max, yisu; a hero's model id): the script queues them before the Dradetix.Call that
-- creates the entity, and each new StructProperty takes the first; without one it is zeroed.
g_entity_new = {}

function g_entity_malloc()
    local p = ffi.cast("StructProperty*", ffi.C.calloc(1, ffi.sizeof("StructProperty")))
    for k, v in pairs(table.remove(g_entity_new, 1) or {}) do
        p[0][k] = v
    end
    entities[#entities + 1] = p
    return tonumber(ffi.cast("intptr_t", p))
end

-- A record of the named table, or of any table when none is named.
function g_get_config(id, name)
    if name ~= nil then
        return config[name] and config[name][id]
    end
    for _, t in pairs(config) do
        if t[id] ~= nil then
            return t[id]
        end
    end
end

function g_get_id_list(name)
    local ids = {}
    for id in pairs(config[name] or {}) do
        ids[#ids + 1] = id
    end
    table.sort(ids)
    return ids
end

function g_get_text(lang, key)
    return config.text[key] and config.text[key][lang]
end

function g_unity_load_from_cs(name, cls)
    return Unity.Call(Resources, "Load", name, cls)
end

function g_unity_post_load(obj)
end

-- Answers to the queries C# makes through g_execute; a run's script may set them.
g_query_answers = { zan_cfgid = {}, pve_id = 0 }

local executes = {
    ["on.friend.query.zan.cfgid"] = function(camp) return g_query_answers.zan_cfgid[camp] end,
    ["on.pve.query.id"] = function() return g_query_answers.pve_id end,
}

function g_execute(name, ...)
    return executes[name](...)
end

function g_play_music(name)
    Dradetix.Call("Method.PlayMusic", { name = name })
end

function g_play_effect(name)
    Dradetix.Call("Method.PlayAudFx", { name = name })
end

-- UI objects the script keeps by name; C# tells when one is destroyed.
g_ui_cache = {}

function g_unity_uncache(ui)
    g_ui_cache[ui] = nil
end

-- With SDKMain.gui_flag set the script draws C#'s message; the stand-in has nothing to draw on.
function g_unity_ongui(msg)
end

-- The battle's numbers. An entity's stats are its StructProperty (the newest one of its gid);
-- a skill's record (config.Skill) names how it hits.
local function property(gid)
    for i = #entities, 1, -1 do
        if entities[i][0].gid == gid then
            return entities[i][0]
        end
    end
end

-- Damage: the attacker's attack stat (magic power if it attacks with magic, else AD) times the
-- skill's ApMulti per mille, plus the skill's FixedDamageData, less the target's armour (ar, or mr
-- against magic), never below 0; nothing against a target immune to that kind. Without an
-- attacker (a combined skill) only the fixed part.
function g_calc_hurt(atk_gid, tgt_gid, skill_id)
    local skill, a, t = config.Skill[skill_id], property(atk_gid), property(tgt_gid)
    local hurt = skill.FixedDamageData or 0
    if a ~= nil then
        if (a.is_mp and t.mianyi_mp) or (not a.is_mp and t.mianyi_ad) then
            return 0
        end
        hurt = hurt + (a.is_mp and a.mp or a.ad) * (skill.ApMulti or 1000) / 1000 - (a.is_mp and t.mr or t.ar)
    end
    return math.max(math.floor(hurt), 0)
end

-- Healing: the skill's HealValue plus the healer's magic power times HealMulti per mille.
function g_calc_heal(atk_gid, tgt_gid, skill_id)
    local skill, a = config.Skill[skill_id], property(atk_gid)
    return math.floor((skill.HealValue or 0) + (a ~= nil and a.mp * (skill.HealMulti or 0) / 1000 or 0))
end

-- The C# entity of a gid (its GameObject bears the gid as its name).
local function entity(gid)
    local go = gid ~= 0 and Unity.Call(GameObject, "Find", tostring(gid)) or nil
    if go ~= nil then
        return Unity.Call(Unity.Call(go, "transform"), "GetComponentInChildren", "Entity")
    end
end

-- One hit of a skill on one target: a skill whose Hitdoing is 2 heals, any other hurts; the
-- number pops up over the target, and the skill's buffs (bufferid) go on it.
function g_skill_cast(u_id, atk_gid, tgt_gid, skill_id, i)
    local skill = config.Skill[skill_id]
    if skill.Hitdoing == 2 then
        local heal = g_calc_heal(atk_gid, tgt_gid, skill_id)
        Dradetix.Call("Method.DoHeal", { gid = tgt_gid, num = heal })
        Dradetix.Call("Method.PopHp", { gid = tgt_gid, hp = heal })
    else
        local hurt = g_calc_hurt(atk_gid, tgt_gid, skill_id)
        Dradetix.Call("Method.DoHurt", { gid = tgt_gid, num = hurt, atk = atk_gid })
        Dradetix.Call("Method.PopHp", { gid = tgt_gid, hp = -hurt })
    end
    local target, attacker = entity(tgt_gid), entity(atk_gid)
    for _, buff_id in ipairs(skill.bufferid or {}) do
        if target then
            Unity.Call(target, "AddBuff", buff_id, attacker)
        end
    end
end

-- Buff effects the C# side leaves to the script (BE_Lua), by effect type: 35 gives a shield of
-- data HP (hp_hudun, which Entity.DoHurt spends first).
local buff_effect_types = {
    [35] = {
        tick = function(p, data) p.hp_hudun = data end,
        restore = function(p, data) p.hp_hudun = 0 end,
    },
}
local buff_effects = {}

function g_buff_effect_new(type, data)
    buff_effects[#buff_effects + 1] = { type = buff_effect_types[type], data = data }
    return #buff_effects
end

function g_buff_effect_tick(gid, tgt_gid)
    buff_effects[gid].type.tick(property(tgt_gid), buff_effects[gid].data)
end

function g_buff_effect_restore(gid, tgt_gid)
    buff_effects[gid].type.restore(property(tgt_gid), buff_effects[gid].data)
end
