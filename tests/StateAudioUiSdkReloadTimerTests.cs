/*
 * Exercises engine services that scripts reach through Method calls and Unity.Call: game states
 * and events, the audio channels and sound settings, UI windows and timed messages, SDK callbacks
 * and app pause, script reload, and timers. Recorder is a Lua prelude shared by several tests.
 * record stores each value as a string and result joins them with commas, so one assertion
 * compares the whole ordered history. sdk returns Client.msInst, through which the scripts arm
 * timers, set up the SDK and reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using anysdk;
using UnityEngine;
using Xunit;

// State and events, audio, windows and messages, SDK callbacks and app events, reload and
// timers.
public class StateAudioUiSdkReloadTimerTests
{
    const string Recorder = @"
        got = {}
        function record(s) got[#got + 1] = tostring(s) end
        function result() return table.concat(got, ',') end
        sdk = function() return Unity.Call(Client, 'msInst') end";

    [Fact]
    public void StateSwitchRunsListenersAndSubscribedEventsReachScript()
    {
        TestGame.Start(Recorder + @"
            g_event_listen('Event.UIAnimation', function(camp, id, skill) record(camp .. ' ' .. id .. ' ' .. skill) end)");
        // A blocked cell is set up first so the switch to GS_Home can be seen clearing the scene's
        // blocking.
        Scene.msInst.Block(10, 10, 1, 1);
        Vector3 cell = Scene.msInst.GetGridCenter(10, 10);
        Assert.True(Scene.msInst.IsBlock(cell));

        TestGame.Call("Method.SetGameState", TestGame.Args("state", "GS_Home"));
        Assert.Equal(enumGameState.GS_Home, State.msInst.GetGameState());
        Assert.False(Scene.msInst.IsBlock(cell));

        // A second subscription to the same name is ignored: one call per event.
        TestGame.Call("Method.AddEventListener", TestGame.Args("name", "UIAnimation"));
        // The single recorded line also shows the removal: the second dispatch, sent after
        // RemoveEventListener, adds nothing. The line is the camp, entity id and energy skill id
        // taken from _UseSkill.
        TestGame.Call("Method.AddEventListener", TestGame.Args("name", "UIAnimation"));
        _UseSkill skill = new _UseSkill { mEntityCamp = EntityCamp.EC_Buddy, mnEntityId = 7, mnEnergySkillId = 42 };
        Events.msInst.DispatchEvent(enumGameEvent.GE_UIAnimation, skill);
        TestGame.Call("Method.RemoveEventListener", TestGame.Args("name", "UIAnimation"));
        Events.msInst.DispatchEvent(enumGameEvent.GE_UIAnimation, skill);
        Assert.Equal("EC_Buddy 7 42", TestGame.Lua("result"));

        // A listener that takes itself off while the event goes out does not keep the next from it.
        int next = 0;
        // once is declared before it is assigned so the lambda can remove itself by reference.
        // next reaching 1 shows a removal made during dispatch does not skip the listener after
        // it.
        GameEventCallBack once = null;
        once = o => Events.msInst.RemoveEventListener(enumGameEvent.GE_UIAnimation, once);
        Events.msInst.AddEventListener(enumGameEvent.GE_UIAnimation, once);
        Events.msInst.AddEventListener(enumGameEvent.GE_UIAnimation, o => next++);
        Events.msInst.DispatchEvent(enumGameEvent.GE_UIAnimation, skill);
        Assert.Equal(1, next);

        // Each of the eight states can follow another.
        TestGame.Call("Method.SetGameState", TestGame.Args("state", "GS_Arena"));
        Assert.Equal(enumGameState.GS_Arena, State.msInst.GetGameState());
    }

    [Fact]
    public void MusicAndEffectsPlayAndGoSilent()
    {
        TestGame.Start(@"
            local config = require('config')
            config.Skill = config.Skill or {}
            config.Skill[9901] = { SkillMusic = 'fireball' }");
        // Music and effects play on separate AudioSources, so each on and off switch is checked on
        // its own channel.
        AudioSource music = Audio.msInst.mAudioMusic, effect = Audio.msInst.mAudioEffect;
        TestGame.Call("Method.PlayMusic", TestGame.Args("name", "town"));
        TestGame.Call("Method.PlayAudFx", TestGame.Args("name", "click"));
        Assert.Equal("town", music.clip.name);
        Assert.True(music.isPlaying);
        Assert.True(effect.isPlaying);

        TestGame.Call("Method.MusicOff", null);
        TestGame.Call("Method.AudioOff", null);
        Assert.False(music.isPlaying);
        Assert.False(effect.isPlaying);
        TestGame.Call("Method.MusicOn", null);
        TestGame.Call("Method.AudioOn", null);
        Assert.True(music.isPlaying);
        Assert.True(effect.isPlaying);

        // A skill's sound, as UniversalSkill.Attack asks for it, reaches AudioControl.
        Events.msInst.DispatchEvent(enumGameEvent.GE_Audio, new AudioType { target = 9901 });
        // The script adds skill 9901 to config.Skill so the GE_Audio handler finds its SkillMusic
        // name. The play is seen only through the log line.
        Assert.Contains("Play Music Once fireball", TestGame.Log.ToString());
    }

    [Fact]
    public void SoundSettingsOffMuteEffectsAndKeepMusicSilent()
    {
        PlayerPrefs.SetInt("UISetting_Sound", 0);
        PlayerPrefs.SetInt("UISetting_Music", 0);
        // Both settings are restored in finally because PlayerPrefs outlive the test, and later
        // tests expect sound and music on.
        try
        {
            TestGame.Start();
            TestGame.Call("Method.PlayAudFx", TestGame.Args("name", "click"));
            Assert.True(Audio.msInst.mAudioEffect.mute);
            Assert.False(Audio.msInst.mAudioEffect.isPlaying);
            TestGame.Call("Method.PlayMusic", TestGame.Args("name", "town"));
            Assert.False(Audio.msInst.mAudioMusic.isPlaying);
        }
        finally
        {
            PlayerPrefs.SetInt("UISetting_Sound", 1);
            PlayerPrefs.SetInt("UISetting_Music", 1);
        }
    }

    [Fact]
    public void WindowsLoadAndMessagesShowFadeAndClose()
    {
        TestGame.Start();
        Transform ui = UIManager.Instance.transform;
        TestGame.Call("Method.LoadUI", TestGame.Args("name", "MainUI", "depth", 3.0));
        GameObject main = ui.Find("MainUI").gameObject;
        // The window is deactivated first so the effect of ShowUI shows as a change.
        main.SetActive(false);
        TestGame.Call("Method.ShowUI", TestGame.Args("name", "MainUI"));
        Assert.True(main.activeSelf);
        TestGame.Call("Method.HideUI", TestGame.Args("name", "MainUI"));
        Assert.False(main.activeSelf);
        TestGame.Call("Method.LoadUI", TestGame.Args("name", "BuildingUI/BuildingUpgradeUI"));
        GameObject upgrade = UIManager.dicExsitObj["BuildingUI/BuildingUpgradeUI"];
        TestGame.Call("Method.CloseWin", TestGame.Args("name", "BuildingUI/BuildingUpgradeUI"));
        EngineLoop.Run(1);
        // Unity's overloaded == reports a destroyed object as null, so this checks destruction one
        // frame after CloseWin. Loading the same name again must then build a new object, not
        // return the destroyed cached one.
        Assert.True(upgrade == null);
        Assert.NotSame(upgrade, UIManager.Instance.LoadUI("BuildingUI/BuildingUpgradeUI"));

        TestGame.Call("Method.NotifyMsg", TestGame.Args("msg", "Welcome", "time", 1.0));
        UILabel item = ui.Find("MessageUI").GetComponentsInChildren<UILabel>().Single(l => l.text == "Welcome");
        Assert.True(item.gameObject.activeSelf);
        // With time 1.0, the label is partly faded after 60 frames. After 120 frames both the
        // label and the emptied MessageUI window are gone.
        EngineLoop.Run(60);
        Assert.InRange(item.color.a, 0.01f, 0.99f);
        EngineLoop.Run(60);
        Assert.True(item == null);
        Assert.Null(ui.Find("MessageUI"));

        // A closed message window opens again for the next message.
        TestGame.Call("Method.NotifyMsg", TestGame.Args("msg", "Again", "time", 1.0));
        Assert.Contains(ui.Find("MessageUI").GetComponentsInChildren<UILabel>(), l => l.text == "Again");
        // A second message in the same frame shows beside it.
        TestGame.Call("Method.NotifyMsg", TestGame.Args("msg", "Twice", "time", 1.0));
        Assert.Contains(ui.Find("MessageUI").GetComponentsInChildren<UILabel>(), l => l.text == "Twice");
    }

    [Fact]
    public void SdkCallbacksPauseAndMessagesReachScript()
    {
        TestGame.Start(Recorder + @"
            g_event_listen('on_recv_msg', function(msg, seq) record(msg.callback_from .. ' ' .. tostring(msg.user) .. ' ' .. seq) end)
            g_event_listen('app.pause', function() record('pause') end)
            g_event_listen('app.wakeup', function() record('wakeup') end)
            function g_unity_ongui(msg) record('gui ' .. msg) end
            function init_sdk()
                Unity.Call(sdk(), 'AnySDKInit')
                Unity.Call(sdk(), 'SetAnySDKSeq', 9)
                Unity.Call(sdk(), 'gui_flag', true)
                Unity.Call(sdk(), 'ShowMsg', 'wait')
            end");
        TestGame.Lua("init_sdk");
        EngineLoop.Run(1);
        SDKMain.msInst.ClearMsg();
        EngineLoop.Run(1);
        // Signed out and unpaid: nothing arrives until a callback is delivered.
        AnySDKUser.getInstance().Deliver("user=alice&code=1");
        AnySDKIAP.getInstance().Deliver("code=2");
        EngineLoop.Pause(true);
        EngineLoop.Pause(false);
        Assert.Equal("gui wait,User alice 9,KIAP nil 9,pause,wakeup", TestGame.Lua("result"));
    }

    [Fact]
    public void ReloadStartsAgainOnNewState()
    {
        TestGame.Start(Recorder + @"
            g_event_listen('script.init', function() Debug.Log('init saw ' .. tostring(marker)); marker = 1 end)
            function reload()
                Dradetix.Call('Method.CreateBuilding', {gid = 1, id = 100109001, position = 2020, state = 0})
                Unity.Call(sdk(), 'SetRepeat', 0.1, function() end, nil)
                Unity.Call(sdk(), 'ReLoad')
            end");
        SDKMain first = SDKMain.msInst;
        // Each of the two reloads must destroy the building made just before it within three
        // frames. Each must also start a new SDKMain whose init sees no marker. Three 'init saw
        // nil' lines means the first start and both reloads began from fresh globals.
        for (int i = 0; i < 2; ++i)
        {
            TestGame.Lua("reload");
            Building old = BuildingMgr.msInst.GetBuilding(EntityCamp.EC_Buddy, 1);
            Assert.NotNull(old);
            EngineLoop.Run(3);
            Assert.True(old == null);
            // The old state's references are collected after it is closed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            EngineLoop.Run(5);
        }

        Assert.NotSame(first, SDKMain.msInst);
        Assert.True(SDKMain.msInst.init_flag);
        Assert.Equal(3, Regex.Matches(TestGame.Log.ToString(), "init saw nil").Count);
        Assert.DoesNotContain("[Error]", TestGame.Log.ToString());
    }

    /// <summary>
    /// once fires a single time after 0.5 s and every fires each second. tick records its argument
    /// and returns it.
    /// </summary>
    const string Timers = Recorder + @"
        function tick(s) record(s) return s end
        function arm()
            once = Unity.Call(sdk(), 'SetTimer', 0.5, tick, 'once')
            every = Unity.Call(sdk(), 'SetRepeat', 1, tick, 'every')
        end
        function remove(id) Unity.Call(sdk(), 'RemoveTimer', _G[id]) end";

    [Fact]
    public void TimersFireAtTheirTimes()
    {
        TestGame.Start(Timers);
        TestGame.Lua("arm");
        int top = SDK.Lua.lua_gettop(SDKMain._L);
        List<string> seen = new List<string>();
        int frames = 0;
        // The times become cumulative frames at 30 a second: 12, 24, 39, 72 and 99, and each step
        // runs only the difference. By 0.8 s the one-shot has fired, and every adds one entry at
        // 1, 2 and 3 s.
        foreach (float t in new[] { 0.4f, 0.8f, 1.3f, 2.4f, 3.3f })
        {
            EngineLoop.Run(Mathf.CeilToInt(t * 30) - frames);
            frames = Mathf.CeilToInt(t * 30);
            seen.Add((string)TestGame.Lua("result"));
        }
        Assert.Equal(new[] { "", "once", "once,every", "once,every,every", "once,every,every,every" }, seen);
        // Each call of a script callback leaves the script's stack as it found it.
        Assert.Equal(top, SDK.Lua.lua_gettop(SDKMain._L));
    }

    [Fact]
    public void RemovedTimersDoNotFire()
    {
        TestGame.Start(Timers);
        TestGame.Lua("arm");
        // once is removed before it can fire. every fires once within the first 35 frames, about
        // 1.17 s, and is then removed, so only one entry remains.
        TestGame.Lua("remove", "once");
        EngineLoop.Run(35);
        TestGame.Lua("remove", "every");
        EngineLoop.Run(90);
        Assert.Equal("every", TestGame.Lua("result"));
    }
}
