using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle and its numbers through Dradetix.Call on the example's scene in
/// GS_PVE, and the rules they rest on: damage with a shield, death at 0, a buff's apply and
/// restore, a defensive building's choice of target by range.
/// </summary>
public class BattleTests
{
    const int TownHall = 100109001, ArcherTower = 100116001, Soldier = 100301001;

    // Stats of the entities the tests put in (main.lua's g_entity_new), and what the script hears.
    const string Script = @"
local kinds = {
    soldier = { hp = 200, hp_max = 200, ad = 10, ar = 2, dist_att_max = 1000, gongsu = 1000, yisu = 1500, skill_common = 100501001, can_move = true, can_atk = true },
    still = { hp = 100, hp_max = 100, ad = 10 },
    tower = { hp = 60, hp_max = 60, ad = 12, dist_att_max = 8000, gongsu = 1000, skill_common = 100501003, can_atk = true },
    house = { hp = 300, hp_max = 300 },
    hero = { id = 100401001, hp = 200, hp_max = 200, ad = 15, dist_att_max = 4000, gongsu = 800, yisu = 1200, can_move = true },
}
function stats(kind) table.insert(g_entity_new, kinds[kind]) end
heard = {}
for _, name in ipairs({ 'Event.BDie', 'Event.SoldierDie', 'Event.HeroDie' }) do
    g_event_listen(name, function(camp, gid) heard[#heard + 1] = name .. ' ' .. camp .. ' ' .. gid end)
end
function heard_all() return table.concat(heard, ';') end";

    static object Call(string method, params object[] args) => TestGame.Call("Method." + method, TestGame.Args(args));

    static Dictionary<object, object> At(float x, float z) => TestGame.Args(1d, (double)x, 2d, 0d, 3d, (double)z);

    static string Heard() => (string)TestGame.Lua("heard_all");

    // An enemy town being attacked, its buildings and the attackers' deaths heard by the script.
    static void Battle()
    {
        TestGame.Start(Script);
        Call("SetGameState", "state", "GS_PVE");
        Call("AddEventListener", "name", "BDie");
        Call("AddEventListener", "name", "ADie");
    }

    static void Put(string kind, int gid, float x, float z)
    {
        TestGame.Lua("stats", kind);
        Call("PutSoldier", "gid", (double)gid, "cfgid", (double)Soldier, "armycamp_id", 0d, "position", At(x, z));
    }

    static void Build(string kind, int gid, int cfgid, int position)
    {
        TestGame.Lua("stats", kind);
        Call("CreateBuilding", "gid", (double)gid, "id", (double)cfgid, "position", (double)position, "state", 0d);
    }

    static Actor Attacker(int gid) => ActorMgr.msInst.GetActor(EntityCamp.EC_Buddy, (uint)gid);

    [Fact]
    public void ASoldierWalksToTheTowerAndDestroysItWhileTheTowerShootsBack()
    {
        Battle();
        Build("tower", 3, ArcherTower, 2613);
        Put("soldier", 201, 20, 50);
        EngineLoop.Run(1);
        Actor soldier = Attacker(201);
        Building tower = BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Enemy, 3);
        float start = (soldier.GetPosition() - tower.GetSkillPosition()).magnitude;
        for (int frame = 0; frame < 900 && BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Enemy, 3) != null; frame++)
            EngineLoop.Frame();

        Assert.Null(BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Enemy, 3));
        Building ruin = BuildingMgr.msInst.GetCurBuildings().Values.Single();
        Assert.Equal(Building.BdState.Dead, ruin.CurrentState);
        Assert.Equal(100116099, ruin.GetProperty().mnResId);
        Assert.Equal(new Vector2(26, 13), ruin.GetGrid());
        Assert.InRange((soldier.GetPosition() - ruin.GetSkillPosition()).magnitude, 0f, start / 2);
        Assert.InRange(soldier.GetProperty().mnHP, 1, 199);
        Assert.Equal("Event.BDie EC_Enemy 3", Heard());
        // The game logs each attack sound it plays as an error; nothing else goes wrong.
        Assert.DoesNotContain(TestGame.Log.ToString().Split('\n'), l => l.StartsWith("[Error]") && !l.StartsWith("[Error] Play Music Once"));
    }

    [Fact]
    public void HurtHealPopsAndTheHeroBarFollowTheScriptsCalls()
    {
        Battle();
        Build("house", 1, TownHall, 2020);
        TestGame.Lua("stats", "hero");
        Call("PutOtherHero", "gid", 501d, "bid", 1d);
        EngineLoop.Run(2);
        Actor hero = ActorMgr.msInst.GetActor(EntityCamp.EC_Enemy, 501);
        Property p = hero.GetProperty();

        Call("DoHurt", "gid", 501d, "num", 50d, "atk", 0d);
        Assert.Equal(150, p.mnHP);
        Transform bar = Utility.msInst.FindNode(hero.transform, "Progress");
        Assert.Equal(7.5f, bar.GetComponent<tk2dSprite>().scale.x, 3);
        // From an attacker no one knows nothing happens; from a known one the hurt lands.
        Call("DoHurt", "gid", 501d, "num", 50d, "atk", 999d);
        Assert.Equal(150, p.mnHP);
        Call("DoHurt", "gid", 501d, "num", 20d, "atk", 1d);
        Assert.Equal(130, p.mnHP);
        Call("DoHeal", "gid", 501d, "num", 1000d);
        Assert.Equal(200, p.mnHP);

        Call("PopHp", "gid", 501d, "hp", -25d);
        Call("PopHp", "gid", 501d, "hp", 7d);
        Assert.Equal(new[] { "h2", "h5", "r7" }, hero.GetComponentsInChildren<UISprite>().Select(s => s.spriteName).ToArray());
        Call("PopInfo", "gid", 501d, "text", "Ha");
        Assert.Contains(hero.GetComponentsInChildren<TextMesh>(), t => t.text == "Ha");

        Call("SetHeroHP", "info", TestGame.Args("id", 501d, "hp", 50d, "hp_max", 200d));
        Assert.Equal(2.5f, bar.GetComponent<tk2dSprite>().scale.x, 3);
        Call("HideHeroHP", "id", 501d);
        Assert.False(bar.parent.parent.gameObject.activeSelf);

        Call("DoHurt", "gid", 501d, "num", 500d, "atk", 0d);
        Assert.Equal(0, p.mnHP);
        Assert.True(hero.IsDie);
        Assert.Equal("Event.HeroDie EC_Enemy 501", Heard());
        EngineLoop.Run(90);
        Assert.Null(ActorMgr.msInst.GetActor(EntityCamp.EC_Enemy, 501));
    }

    [Fact]
    public void DamageSpendsTheShieldFirstAndDeathComesAtZero()
    {
        Battle();
        Put("still", 201, 20, 20);
        EngineLoop.Run(2);
        Actor soldier = Attacker(201);
        AProperty p = (AProperty)soldier.GetProperty();
        // Buff 17 is the shield the script's buff effect gives (hp_hudun, 50).
        soldier.AddBuff(17, null);
        EngineLoop.Run(4);
        Assert.Equal(50, p.ShieldHp);

        soldier.DoHurt(30);
        Assert.Equal((100, 20), (p.mnHP, p.ShieldHp));
        soldier.DoHurt(40);
        Assert.Equal((80, 0), (p.mnHP, p.ShieldHp));
        soldier.DoHurt(79);
        Assert.Equal(1, p.mnHP);
        Assert.False(soldier.IsDie);
        Assert.Equal("", Heard());

        soldier.DoHurt(1);
        Assert.Equal(0, p.mnHP);
        Assert.True(soldier.IsDie);
        Assert.Equal("Event.SoldierDie EC_Buddy 201", Heard());
        EngineLoop.Run(1);
        Assert.Null(Attacker(201));
        Assert.IsType<NPCGrave>(Scene.msInst.GetSGrid(new Vector3(20, 0, 20)).GetBuilding());
    }

    [Fact]
    public void BuffsChangeAStatForTheirTimeAndRestoreIt()
    {
        Battle();
        Put("still", 201, 20, 20);
        EngineLoop.Run(2);
        Actor soldier = Attacker(201);
        AProperty p = (AProperty)soldier.GetProperty();

        // The tower arrow's buff: AD -5 for 3 s; put on again, the first is restored before.
        soldier.AddBuff(100601001, null);
        EngineLoop.Run(4);
        Assert.Equal(5, p.mnAD);
        soldier.AddBuff(100601001, null);
        EngineLoop.Run(4);
        Assert.Equal(5, p.mnAD);
        EngineLoop.Run(95);
        Assert.Equal(10, p.mnAD);

        // The script's shield (BE_Lua) ends with its 10 s.
        soldier.AddBuff(17, null);
        EngineLoop.Run(4);
        Assert.Equal(50, p.ShieldHp);
        EngineLoop.Run(300);
        Assert.Equal(0, p.ShieldHp);

        // Lifesteal added over several ticks is taken away whole.
        BE_SuckBlood suck = new BE_SuckBlood(5);
        _BEOutputValue added = new _BEOutputValue();
        int flag = 0;
        for (int i = 0; i < 3; i++)
            suck.DoTick(soldier, ref flag, added);
        Assert.Equal(15, p.mnBloodPrecent);
        suck.Restore(soldier, flag, added);
        Assert.Equal(0, p.mnBloodPrecent);
    }

    [Fact]
    public void APassiveSkillWithACooldownOfOneIsFreeAgainAtOnce()
    {
        SkillCDOperation cd = new SkillCDOperation { ContinueTime = 1 };
        cd.State = true;
        Assert.False(cd.State);
    }

    [Fact]
    public void ATowerTakesTheNearestEnemyWithinItsRange()
    {
        Battle();
        Build("tower", 3, ArcherTower, 2613);
        EngineLoop.Run(1);
        Building tower = BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Enemy, 3);
        Vector3 at = tower.GetSkillPosition();
        // 4.5, 6.5 and 8.7 grid cells from the tower's centre to their edges (the last one
        // diagonally off, within the square of cells searched); it reaches 8.
        Put("still", 201, at.x - 5 * Scene.GridSize, at.z);
        Put("still", 202, at.x, at.z - 7 * Scene.GridSize);
        Put("still", 203, at.x + 6.5f * Scene.GridSize, at.z + 6.5f * Scene.GridSize);
        EngineLoop.Run(45);
        Fsm_Building_Battle fsm = tower.GetComponent<Fsm_Building_Battle>();
        Assert.Same(Attacker(201), fsm.GetTarget());
        // A whole-field search for every side (stand 0) takes the units of all camps.
        Assert.Contains(Attacker(203), Scene.msInst.SearchAll(EntityCamp.EC_Buddy, 0, 0));

        Attacker(201).DoHurt(1000);
        EngineLoop.Run(45);
        Assert.Same(Attacker(202), fsm.GetTarget());
        Attacker(202).DoHurt(1000);
        EngineLoop.Run(90);
        Assert.Null(fsm.GetTarget());
        Assert.Equal(100, Attacker(203).GetProperty().mnHP);
    }
}
