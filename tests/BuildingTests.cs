/*
 * Drives town buildings through the same Method.* handlers the script calls, on a fresh home scene
 * for each test, then checks the scene's objects, the building manager and the cell grid. Each
 * test first builds its town with Home, which must run before any Call, Get or Find, because the
 * scene and its managers come from TestGame.Start. Buildings are then found two ways: by gid
 * through BuildingMgr, and as GameObjects named by gid under AnchorBuildings. Grid assertions read
 * cells as (row, column); position 2010 is row 20, column 10.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Town buildings through Dradetix.Call on the example's scene, and the grid rules
/// they rest on. Config ids: type * 1000 + level; positions: x * 100 + y.
/// </summary>
public class BuildingTests
{
    /// <summary>
    /// TownHall has a grass size of 4 and GoldProducer a 3x3 footprint; the grid assertions below
    /// rest on these sizes.
    /// </summary>
    const int TownHall = 100109001, GoldProducer = 100107001, ArcherTower = 100116001, BuilderHut = 100104001, Wall = 100115001;

    // A home scene with the given buildings (gid, cfgid, position ...), their models loaded.
    static void Home(params int[] buildings)
    {
        TestGame.Start();
        TestGame.Call("Method.SetGameState", TestGame.Args("state", "GS_Home"));
        // The arguments are read as triples of gid, config id and position, so their count must be
        // a multiple of three or indexing runs past the end.
        for (int i = 0; i < buildings.Length; i += 3)
            TestGame.Call("Method.CreateBuilding", TestGame.Args("gid", (double)buildings[i], "id", (double)buildings[i + 1], "position", (double)buildings[i + 2], "state", 0.0));
        EngineLoop.Run(3);
    }

    static object Call(string method, params object[] args) => TestGame.Call("Method." + method, TestGame.Args(args));

    static GameObject Find(string path) => GameObject.Find("/GameRoot/Scene/AnchorBuildings/" + path);

    static Building Get(int gid) => BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Buddy, (uint)gid);

    [Fact]
    public void SafeAreaBatchesOneSpritePerCellAndAnswersForBuildings()
    {
        // The producer at 2010 covers rows 20..22 and columns 10..12, the nine cells ShowSafeArea
        // counts later.
        Home(2, GoldProducer, 2010);
        Call("SafeAreaClear");
        Call("SafeAreaAdd", "x", 3.0, "y", 4.0);
        Call("SafeAreaAdd", "x", 3.0, "y", 5.0);
        // Cell (3, 4) is added twice but batched once, so the batch below holds two sprites, not
        // three.
        Call("SafeAreaAdd", "x", 3.0, "y", 4.0);
        Call("SafeAreaPrepare");
        Call("SafeAreaShow");
        tk2dStaticSpriteBatcher batch = GameObject.Find("/SafeArea").GetComponent<tk2dStaticSpriteBatcher>();
        Assert.Equal(2, batch.batchedSprites.Length);

        // The producer's 3x3 cells at row 20..22, column 10..12; the grid is asked as {x = row, y = column}.
        Call("ShowSafeArea");
        // Nine and not eleven: ShowSafeArea replaces the cells added one by one instead of adding
        // to them.
        Assert.Equal(9, batch.batchedSprites.Length);
        // Row 22, column 12 is the footprint's last cell (20 + 2, 10 + 2); row 23 is one past it.
        Assert.Equal("yes", Call("ShouldShowSafeArea", "grid", TestGame.Args("x", 22.0, "y", 12.0)));
        Assert.Equal("no", Call("ShouldShowSafeArea", "grid", TestGame.Args("x", 23.0, "y", 12.0)));
    }

    [Fact]
    public void CreateBuildingLoadsItsModelOnItsCellsAndRemoveFreesThem()
    {
        Home(1, TownHall, 1010);
        // Reusing gid 1 for a wall is refused with a log line and the town hall stays, as the type
        // check below shows.
        Call("CreateBuilding", "gid", 1.0, "id", (double)Wall, "position", 1010.0, "state", 0.0);
        GameObject hall = Find("1");
        Assert.NotNull(Find("1/TownHall1(Clone)/Anchor/Grass/Grass4(Clone)"));
        Assert.Equal(true, Call("CheckBuildingReady", "id", 1.0));
        Assert.NotNull(hall.GetComponent<SelectBuilding>());
        Assert.NotNull(hall.GetComponent<DragBuilding>());
        Assert.NotNull(hall.GetComponent<UpgradeBuilding>());
        Assert.IsType<TownHall>(Get(1));
        Assert.Contains("Trying to create existed building: 1", TestGame.Log.ToString());
        // A hall at 1010 with grass size 4 takes cells 10..13, so (13, 13) is its last corner.
        Assert.Same(Get(1), Scene.msInst.GetSGrid(13, 13).GetBuilding());

        Call("RemoveBuilding", "gid", 1.0);
        // The object is removed only after a frame, so the checks that follow need one.
        EngineLoop.Run(1);
        Assert.Null(Find("1"));
        // For an unknown gid the handler returns null, not false.
        Assert.Null(Call("CheckBuildingReady", "id", 1.0));
        Assert.False(Scene.msInst.GetSGrid(13, 13).HasBuilding());
    }

    [Fact]
    public void DragEndPlacesOnFreeCellsAndRefusesTakenOnes()
    {
        Home(1, TownHall, 1010, 2, GoldProducer, 2010);
        Call("SelectBuilding", "gid", 2.0);
        Assert.NotNull(Find("2").GetComponent<BuildingArrow>());
        Call("DragBeginBuilding", "gid", 2.0);
        Assert.NotNull(Find("2").GetComponent<BuildingPad>());
        // The producer's 3x3 block at (11, 11) would overlap the hall's cells 10..13, so the drop
        // is refused and the building keeps (20, 10).
        Call("DragMoveBuilding", "gid", 2.0, "x", 11.0, "y", 11.0);
        Assert.Equal(false, Call("DragEndBuilding", "gid", 2.0));
        Assert.Equal(new Vector2(20, 10), Get(2).GetGrid());

        // The script's x is the column, its y the row.
        Call("DragMoveBuilding", "gid", 2.0, "x", 30.0, "y", 5.0);
        Assert.Equal(true, Call("DragEndBuilding", "gid", 2.0));
        Assert.Equal(new Vector2(5, 30), Get(2).GetGrid());
        Assert.False(Scene.msInst.GetSGrid(20, 10).HasBuilding());
        // The moved 3x3 block spans rows 5..7 and columns 30..32, so (7, 32) is its far corner,
        // and its old cells are free again.
        Assert.Same(Get(2), Scene.msInst.GetSGrid(7, 32).GetBuilding());

        // A building being created on taken cells stays dragged, with its OK / Cancel buttons.
        Call("CreateTmpBuilding", "gid", 6.0, "cfgid", (double)ArcherTower, "position", 1111.0);
        EngineLoop.Run(3);
        Assert.Equal(false, Call("DragEndBuilding", "gid", 6.0));
        Assert.Same(Get(1), Scene.msInst.GetSGrid(11, 11).GetBuilding());
        Assert.NotNull(Call("GetConfirmButtonPosition", "gid", 6.0));
    }

    [Fact]
    public void UpgradeShowsTimerAndWorkerAndFinishPlaysItsEffect()
    {
        // Two huts mean a second worker is still free for the building created later.
        Home(4, BuilderHut, 3030, 6, BuilderHut, 3040, 2, GoldProducer, 2010);
        // Starting an upgrade sends a hut's worker out, the only actor in town, and adds a fence
        // to the model.
        Assert.Equal(true, Call("UpgradeBuilding", "gid", 2.0, "start", 0.0, "total", 3.0));
        BuilderHut hut = (BuilderHut)Get(4);
        Assert.True(hut.IsWorking);
        Assert.Single(ActorMgr.msInst.GetCurActors());
        Assert.NotNull(Find("2/GoldProducer1(Clone)/Anchor/Fence/Fence3(Clone)"));

        Call("UpdateBuilding", "gid", 2.0, "time_passed", 1.0, "total", 3.0);
        UILabel time = Find("2/BuildingUpgradeUI(Clone)/Time").GetComponent<UILabel>();
        Assert.Equal("3s", time.text);
        Call("UpdateBuilding", "gid", 2.0, "time_passed", 2.5, "total", 3.0);
        Assert.Equal("1s", time.text);

        Call("FinishBuilding", "gid", 2.0);
        Assert.False(hut.IsWorking);
        // The finish effect is a root object under AnchorBuildings, not a child of the building.
        Assert.NotNull(Find("JZ_Up(Clone)"));
        EngineLoop.Run(40);
        Assert.Null(Find("JZ_Up(Clone)"));
        Assert.Null(Find("2/BuildingUpgradeUI(Clone)"));

        // A building that comes from the server already upgrading gets its worker from AssignWorker.
        TestGame.Call("Method.CreateBuilding", TestGame.Args("gid", 5.0, "id", (double)GoldProducer, "position", 2020.0, "state", 2.0));
        // The first hut is free again after the finish, so either hut may take the new job.
        Call("AssignWorker");
        Assert.Contains(new[] { hut, (BuilderHut)Get(6) }, h => h.workBuilding == Get(5));
    }

    [Fact]
    public void EffectsAppearAtTheAnchorsAndGoAfterTheirLife()
    {
        Home(1, TownHall, 1010);
        Call("PlayBuildingEffect", "id", 1.0, "name", "PutDown");
        // The PutDown effect is placed at the building's Anchor/Magic node.
        Assert.Equal(Find("1/TownHall1(Clone)/Anchor/Magic").transform.position, Find("JZ_YanChen1(Clone)").transform.position);
        Call("BuffEffect", "gid", 1.0, "path", "Effect/Shield", "lifetime", 0.5);
        Assert.NotNull(Find("1/TownHall1(Clone)/Anchor/Effect/Shield(Clone)"));
        EngineLoop.Run(20);
        Assert.Null(Find("1/TownHall1(Clone)/Anchor/Effect/Shield(Clone)"));

        // The first call shows the range node and makes the hall the clicked building; a second
        // call undoes both.
        Call("AttackTarget", "gid", 1.0, "range", 5.0);
        Assert.NotNull(Find("1/TownHall1(Clone)/Anchor/Effect/Attack2"));
        Assert.Same(Get(1), BuildingMgr.msInst.GetClickBuilding());
        Call("AttackTarget", "gid", 1.0, "range", 5.0);
        EngineLoop.Run(1);
        Assert.Null(Find("1/TownHall1(Clone)/Anchor/Effect/Attack2"));
        Assert.Null(BuildingMgr.msInst.GetClickBuilding());
    }

    [Fact]
    public void GridRulesTakenCellsBoundsGrassAndBaseSizes()
    {
        Home(1, TownHall, 1010, 2, GoldProducer, 2010, 5, Wall, 2525);
        Building producer = Get(2);
        Assert.False(producer.CanSetGrid(new Vector2(12, 12)));
        // Row 19 overlaps the producer's own cells 20..21, which do not count as taken for itself.
        Assert.True(producer.CanSetGrid(new Vector2(19, 10)));
        // Two cells of border: a 3x3 footprint fits from row 2 to row 39.
        Assert.False(producer.CanSetGrid(new Vector2(1, 20)));
        Assert.True(producer.CanSetGrid(new Vector2(2, 20)));
        Assert.True(producer.CanSetGrid(new Vector2(39, 20)));
        Assert.False(producer.CanSetGrid(new Vector2(40, 20)));

        // Grass size 4 takes 4x4 cells; base size 4 blocks the paths through the 2x2 core only.
        Assert.Same(Get(1), BuildingMgr.msInst.GetBuildingByGrid(new Vector2(13, 13)));
        Assert.Null(BuildingMgr.msInst.GetBuildingByGrid(new Vector2(14, 13)));
        Assert.True(Scene.msInst.IsBlock(Scene.msInst.GetGridCenter(12, 12)));
        Assert.False(Scene.msInst.IsBlock(Scene.msInst.GetGridCenter(10, 10)));
        // The 2x2 core of cells 10..13 is 11..12, so (13, 13) belongs to the hall yet stays
        // walkable.
        Assert.False(Scene.msInst.IsBlock(Scene.msInst.GetGridCenter(13, 13)));
        // The wall at 2525 blocks its single cell (25, 25).
        Assert.True(Scene.msInst.IsBlock(Scene.msInst.GetGridCenter(25, 25)));
    }
}
