/*
 * Puts soldiers, a hero and servants into a home town through the script's Method.* handlers, then
 * runs frames and watches their positions, readiness and removal. Stats for each entity are queued
 * through the script before the call that creates it and are taken in order of creation. The later
 * tests drive an actor's pathfinding directly on blocked cells of the scene's grid, and the last
 * one checks PolylinePathway's length and distance mapping on its own, with no scene.
 */
using System.Collections.Generic;
using SimpleAI.Steering;
using UnityEngine;
using Xunit;

/// <summary>
/// The town's population through Dradetix.Call on the example's scene, and the path
/// library's rules it rests on, reached through an actor's PathFinding on the scene's grid.
/// </summary>
public class TownPopulationTests
{
    /// <summary>
    /// Config ids follow type * 1000 + level, so Soldier2 is the soldier one level up.
    /// </summary>
    const int TownHall = 100109001, ArmyCamp = 100112001, HeroPlatform = 100121001, Soldier = 100301001, Soldier2 = 100301002, Hero = 100401001;

    // Queues the stats of the next entity C# creates (main.lua's g_entity_new).
    const string Stats = "function stats(id) table.insert(g_entity_new, {id = id, hp = 100, yisu = 1000, can_move = true}) end";

    static object Call(string method, params object[] args) => TestGame.Call("Method." + method, TestGame.Args(args));

    static Actor Get(int gid) => ActorMgr.msInst.GetActor(EntityCamp.EC_Buddy, (uint)gid);

    // A town with a town hall, an army camp (gid 2, cells 20..24) and a hero platform (gid 3).
    static void Town()
    {
        TestGame.Start(Stats);
        Call("SetGameState", "state", "GS_Home");
        Call("CreateBuilding", "gid", 1.0, "id", (double)TownHall, "position", 1010.0, "state", 0.0);
        Call("CreateBuilding", "gid", 2.0, "id", (double)ArmyCamp, "position", 2020.0, "state", 0.0);
        Call("CreateBuilding", "gid", 3.0, "id", (double)HeroPlatform, "position", 3010.0, "state", 0.0);
        EngineLoop.Run(2);
    }

    [Fact]
    public void SoldiersAndHeroWalkRoundBlockedCellsStopAndAreRemoved()
    {
        Town();
        // Three queued stat sets, taken in creation order: the two soldiers, then the hero.
        TestGame.Lua("stats", 0.0);
        TestGame.Lua("stats", 0.0);
        TestGame.Lua("stats", (double)Hero);
        Call("PutSoldier", "gid", 201.0, "cfgid", (double)Soldier, "armycamp_id", 2.0);
        Call("PutSoldier", "gid", 202.0, "cfgid", (double)Soldier, "armycamp_id", 2.0);
        Call("PutHero", "gid", 301.0, "bid", 3.0);
        // The hero is known but not ready until a frame has run; an unknown id gives null instead.
        Assert.Equal(false, Call("CheckActorReady", "id", 301.0));
        EngineLoop.Run(1);
        // Without an id the handler answers a dictionary of readiness keyed by uint gid.
        Dictionary<object, object> ready = (Dictionary<object, object>)Call("CheckActorReady");
        Assert.Equal(new object[] { true, true, true }, new[] { ready[201u], ready[202u], ready[301u] });
        Assert.Null(Call("CheckActorReady", "id", 999.0));
        // Cell (22, 22) lies in the army camp's blocked core.
        Assert.True(Scene.msInst.IsBlock(Scene.msInst.GetGridCenter(22, 22)));

        // Soldiers walk round the camp's blocked core; each walks and, arrived, stands a while.
        Actor[] units = { Get(201), Get(202), Get(301) };
        Vector3[] last = new Vector3[3];
        int[] moving = new int[3], resting = new int[3];
        for (int frame = 0; frame < 300; frame++)
        {
            for (int i = 0; i < 3; i++)
                last[i] = units[i].GetPosition();
            EngineLoop.Frame();
            for (int i = 0; i < 3; i++)
            {
                if (units[i].GetPosition() != last[i]) moving[i]++; else resting[i]++;
                // Only the two soldiers are checked for blocked cells; the hero, at index 2, is
                // not.
                if (i < 2) Assert.False(Scene.msInst.IsBlock(units[i].GetPosition()), "soldier on a blocked cell");
            }
        }
        // Over 300 frames each unit must both walk (over 60 frames moved) and rest (over 20 frames
        // still).
        Assert.All(moving, n => Assert.True(n > 60));
        Assert.All(resting, n => Assert.True(n > 20));

        Call("RemoveHero", "id", 301.0);
        EngineLoop.Run(1);
        Assert.Null(Get(301));
        Assert.Null(GameObject.Find("/GameRoot/Scene/AnchorActors/301"));
        Assert.Null(Call("CheckActorReady", "id", 301.0));
        Call("RemoveActors");
        EngineLoop.Run(1);
        // RemoveActors empties the whole table of ready actors after one frame.
        Assert.Empty((Dictionary<object, object>)Call("CheckActorReady"));
        Assert.Null(GameObject.Find("/GameRoot/Scene/AnchorActors/201"));
        Assert.DoesNotContain("[Error]", TestGame.Log.ToString());
    }

    [Fact]
    public void LevelUpSwapsSoldiersInPlaceAndServantsWalkToBuildings()
    {
        Town();
        TestGame.Lua("stats", 0.0);
        Call("PutSoldier", "gid", 201.0, "cfgid", (double)Soldier, "armycamp_id", 2.0);
        EngineLoop.Run(30);
        Vector3 at = Get(201).GetPosition();
        // The replacement soldier takes the next queued stats, so they are queued before the
        // level-up call.
        TestGame.Lua("stats", 0.0);
        Call("RefreshAfterSolderLevelUp", "origin_cfgid", (double)Soldier, "current_cfgid", (double)Soldier2);
        Actor soldier = Get(201);
        Assert.Equal(Soldier2, soldier.GetProperty().mnResId);
        // The new soldier takes the old one's exact position and keeps its army camp as its idle
        // building.
        Assert.Equal(at, soldier.GetPosition());
        Assert.Same(BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Buddy, 2), soldier.GetComponent<Fsm_Actor_Idle_Other>().GetBuilding());
        EngineLoop.Run(1);
        // One child under AnchorActors shows the old soldier's object is gone.
        Assert.Single(GameObject.Find("/GameRoot/Scene/AnchorActors").transform);

        // Four servants start at a building and walk to the others' spots.
        Call("CreateShiNv");
        List<Actor> servants = new List<Actor>(ActorMgr.msInst.GetActors(EntityCamp.EC_Buddy, ActorType.AT_ShiNv));
        Assert.Equal(4, servants.Count);
        Vector3 platform = BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Buddy, 3).GetPosition();
        bool reached = false;
        for (int frame = 0; frame < 600 && !reached; frame++)
        {
            EngineLoop.Frame();
            // Exact equality holds because an arrived servant stands precisely on the spot.
            reached = servants.Exists(servant => servant.GetPosition() == platform);
        }
        Assert.True(reached);
        Assert.DoesNotContain("[Error]", TestGame.Log.ToString());
    }

    // A builder's worker (it walks without stats) standing at the centre of a cell, its
    // PathFinding started.
    static Actor Walker(int row, int col)
    {
        TestGame.Start();
        // A servant is made straight through ActorMgr, not a handler, so no stats need to be
        // queued.
        Actor actor = ActorMgr.msInst.CreateServant(EntityCamp.EC_Buddy, ActorType.AT_GRen, 900);
        actor.SetPosition(Scene.msInst.GetGridCenter(row, col));
        // Two frames let the actor's PathFinding start before the tests ask it for paths.
        EngineLoop.Run(2);
        return actor;
    }

    [Fact]
    public void PathGoesRoundAWallOfBlockedCells()
    {
        Actor actor = Walker(10, 10);
        // A wall in column 12 over rows 5..15 stands between start (10, 10) and goal (10, 14).
        for (int row = 5; row <= 15; row++)
            Scene.msInst.Block(row, 12, 1, 1);
        Vector3 goal = Scene.msInst.GetGridCenter(10, 14);
        PFCallBackParam result = new PFCallBackParam();
        // Detect only searches and fills result; the run below moves the actor.
        actor.Detect(goal, p => { }, result);
        EngineLoop.Run(2);
        // Round the wall's nearer end, 5.5 cells off: about 12.4 cells, not the straight 4.
        Assert.True(result.mbSucc);
        Assert.InRange(result.mfLength / Scene.GridSize, 12.4f, 13f);

        int arrived = 0;
        // The callback records 1 on success and -1 on failure; the loop ends once it is set or
        // after 600 frames.
        actor.RunTo(goal, 0f, p => arrived = p.mbSucc ? 1 : -1, result);
        for (int frame = 0; frame < 600 && arrived == 0; frame++)
        {
            EngineLoop.Frame();
            Assert.False(Scene.msInst.IsBlock(actor.GetPosition()), "walker on a blocked cell");
        }
        Assert.Equal(1, arrived);
        // Arrival puts the walker exactly on the goal cell's centre.
        Assert.Equal(goal, actor.GetPosition());
    }

    [Fact]
    public void NoPathIntoAClosedArea()
    {
        Actor actor = Walker(10, 10);
        for (int row = 29; row <= 31; row++)
            for (int col = 29; col <= 31; col++)
                if (row != 30 || col != 30) Scene.msInst.Block(row, col, 1, 1);
        Vector3 start = actor.GetPosition();
        int arrived = 0;
        actor.RunTo(Scene.msInst.GetGridCenter(30, 30), 0f, p => arrived = p.mbSucc ? 1 : -1, new PFCallBackParam());
        EngineLoop.Run(5);
        Assert.Equal(-1, arrived);
        // A failed search reports -1 and leaves the walker where it stood.
        Assert.Equal(start, actor.GetPosition());
    }

    [Fact]
    public void PolylineLengthAndPointMapping()
    {
        // Given a count of 3, the pathway uses only the first three of the four points: two
        // segments, 3 and 4 long.
        PolylinePathway path = new PolylinePathway(3, new[] { new Vector3(0, 0, 0), new Vector3(3, 0, 0), new Vector3(3, 0, 4), new Vector3(9, 0, 9) });
        Assert.Equal(3, path.PointCount);
        Assert.Equal(7f, path.GetTotalPathLength());
        int index;
        // Distance 4 lies 1 along the second segment, (3, 0, 0) to (3, 0, 4), giving (3, 0, 1);
        // index 2 is that segment's end point.
        Assert.Equal(new Vector3(3, 0, 1), path.MapPathDistanceToPoint(4f, out index));
        Assert.Equal(2, index);
        // A negative distance is clamped to the start, and 8 past the length of 7 to the end
        // point.
        Assert.Equal(new Vector3(0, 0, 0), path.MapPathDistanceToPoint(-1f));
        Assert.Equal(new Vector3(3, 0, 4), path.MapPathDistanceToPoint(8f, out index));
        Assert.Equal(2, index);
        // A point beside the second segment maps to its foot there; one past the corner to the corner.
        Assert.Equal(5f, path.MapPointToPathDistance(new Vector3(5, 0, 2)));
        // (5, 0, 2) falls on (3, 0, 2), 3 + 2 = 5 along; (4, 0, -1) is clamped to the corner at 3.
        Assert.Equal(3f, path.MapPointToPathDistance(new Vector3(4, 0, -1)));
    }
}
