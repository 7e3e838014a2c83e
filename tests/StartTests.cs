using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests
{
    const string Counter = @"
        inits, updates = 0, 0
        g_event_listen('script.init', function() inits = inits + 1 end)
        g_event_listen('script.update', function() updates = updates + 1 end)
        function counts() return {inits, updates} end";

    [Fact]
    public void StartRunsScriptAndManagers()
    {
        TestGame.Start(Counter);
        EngineLoop.Run(10);

        Dictionary<object, object> counts = (Dictionary<object, object>)TestGame.Lua("counts");
        // __init__ runs once, however many frames pass.
        Assert.Equal(1.0, counts[1.0]);
        // SDKMain.Start runs one update right after __init__, then Update one a frame.
        Assert.Equal(12.0, counts[2.0]);
        Assert.NotNull(Events.msInst);
        Assert.NotNull(State.msInst);
        Assert.NotNull(ResLoad.msInst);
        Assert.NotNull(Timer.msInst);
        Assert.NotNull(Utility.msInst);
        Assert.NotNull(SkillMgr.msInst);
        Assert.NotNull(Game.msInst.GetComponent<BuffMgr>());
        Assert.NotNull(ActorMgr.msInst);
        Assert.NotNull(BuildingMgr.msInst);
        Assert.NotNull(SceneTransform.msInst);
        Assert.NotNull(ScreenHelp.Instance);
        Assert.NotNull(PathAdmin.Instance);
        Assert.DoesNotContain("[Error]", TestGame.Log.ToString());
    }

    [Fact]
    public void ScriptReadsSetsAndCreatesObjects()
    {
        TestGame.Start(@"
            local k = Global.keyword
            function bridge()
                local go = Unity.Call(GameObject, 'New', 'Made')
                Unity.Call(go, {[k.name] = 'Renamed', [k.position] = {1, 2, 3}, [k.active] = false})
                Debug.Log('made ' .. Unity.Call(go, 'name'))
                local root = Unity.Call(GameObject, 'Find', '/GameRoot')
                return {Unity.Call(go, 'position'), Unity.Call(root, 'name'), Unity.Check(go)}
            end
            function unknown() return Dradetix.Call('Method.NoSuchMethod', {}) end");

        Dictionary<object, object> r = (Dictionary<object, object>)TestGame.Lua("bridge");
        Dictionary<object, object> pos = (Dictionary<object, object>)r[1.0];
        Assert.Equal(new object[] { 1.0, 2.0, 3.0 }, new[] { pos[1.0], pos[2.0], pos[3.0] });
        Assert.Equal("GameRoot", r[2.0]);
        Assert.Equal(true, r[3.0]);
        Assert.Contains("made Renamed", TestGame.Log.ToString());
        // An unknown method gives nil rather than raising.
        Assert.Null(TestGame.Lua("unknown"));
    }

    [Fact]
    public void DealTickHoldsTimersBack()
    {
        TestGame.Start(@"
            function arm()
                Unity.Call(Unity.Call(Client, 'msInst'), 'SetTimer', 0.5, function() fired = true end, 0)
                Dradetix.DealTick(1)
            end
            function hasFired() return fired == true end");
        TestGame.Lua("arm");
        EngineLoop.Run(24);
        // 24 frames at 30 a second is 0.8 s, past the 0.5 s delay, yet DealTick has held the timer
        // back.
        Assert.Equal(false, TestGame.Lua("hasFired"));
        EngineLoop.Run(30);
        Assert.Equal(true, TestGame.Lua("hasFired"));
    }
}
