/*
 * Checks start-up and the Lua bridge. TestGame.Start loads a script and brings up the managers,
 * then the tests call script functions and inspect their results, the Lua stack depth, native heap
 * use and when timers fire. Lua numbers come back as doubles, and tables come back as dictionaries
 * keyed 1.0, 2.0 and so on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SDK;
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
        // An unknown Method name gives nil to the script instead of raising an error there.
        Assert.Null(TestGame.Lua("unknown"));
    }

    [Fact]
    public void FunctionAndTableWrappersGiveTheirResultsAndLeaveTheStackAsItWas()
    {
        TestGame.Start(@"
            function pair(x) return x, x + 1 end
            function getpair() return pair end
            nested = { { 1 }, sub = { {} } }");
        IntPtr L = SDKMain._L;
        Lua.LuaFunction pair = (Lua.LuaFunction)TestGame.Lua("getpair");
        // below is the depth before anything is pushed, and top is the depth with the nested table
        // left on the stack. Both wrappers must leave the stack at top, and settop back to below
        // cleans up afterwards.
        int below = Lua.lua_gettop(L);
        Lua.lua_getglobal(L, "nested");
        Lua.LuaTable nested = new Lua.LuaTable(L, -1);
        // A value below, as when a script's call is on the stack.
        int top = Lua.lua_gettop(L);

        Assert.Equal(new object[] { 1.0, 2.0 }, pair.Invoke(1.0));
        Assert.Equal(2.0, pair.DelegateMethod(new object[] { 2.0 }));
        Assert.Equal(top, Lua.lua_gettop(L));
        // A nested table at a numeric index.
        nested.Print();
        Assert.Equal(top, Lua.lua_gettop(L));
        Lua.lua_settop(L, below);
    }

    [StructLayout(LayoutKind.Sequential)]
    struct MallInfo2
    {
        /// <summary>
        /// The field order and the pointer-sized nuint fields follow glibc's struct mallinfo2. Its
        /// uordblks counts the heap bytes currently allocated, so the test only runs where
        /// libc.so.6 loads.
        /// </summary>
        public nuint arena, ordblks, smblks, hblks, hblkhd, usmblks, fsmblks, uordblks, fordblks, keepcost;
    }

    [DllImport("libc.so.6")]
    static extern MallInfo2 mallinfo2();

    [Fact]
    public void StringsPassedToTheScriptAreNotKeptInNativeMemory()
    {
        TestGame.Start("function echo(s) return s end");
        long before = (long)mallinfo2().uordblks;
        for (int i = 0; i < 100000; i++)
            TestGame.Lua("echo", "a line of text");
        // 100000 round trips may grow the allocated heap by at most 1 MiB, about 10 bytes a call,
        // so strings copied for each call must be released.
        Assert.InRange((long)mallinfo2().uordblks - before, long.MinValue, 1 << 20);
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
        // The timer is set for 0.5 s, but DealTick(1) holds it back. At the 30 frames a second the
        // timer tests count with, 24 frames (0.8 s) are not enough and 54 frames (1.8 s) are.
        EngineLoop.Run(24);
        Assert.Equal(false, TestGame.Lua("hasFired"));
        EngineLoop.Run(30);
        Assert.Equal(true, TestGame.Lua("hasFired"));
    }
}
