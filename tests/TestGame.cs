using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one per process: tests that run the game run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scene with a test script after the game's own, and reaches the script's
/// globals through SDKMain.Call, as the program does.
/// </summary>
public static class TestGame
{
    public static StringWriter Log;

    public static void Start(string script = "")
    {
        string path = Path.Combine(Path.GetTempPath(), "test_" + Guid.NewGuid().ToString("N") + ".lua");
        File.WriteAllText(path, script);
        Log = new StringWriter();
        Console.SetOut(Log);
        // The previous run's script state is cleared and closed as SDKMain.OnReLoad does it (the
        // clear pass of the scene before it dropped), before the new scene's managers wake: the
        // new SDKMain's pass would empty them.
        if (SDKMain._L != IntPtr.Zero)
        {
            SDKMain.msInst = null;
            SDK.Lua.delegate_clear_list.RemoveAll(clear => clear.Target is UnityEngine.Object o && !o);
            SDK.Lua.lua_UnityClear(SDKMain._L);
            SDK.Lua.lua_close(SDKMain._L);
            SDKMain._L = IntPtr.Zero;
        }
        GameScene.Start(path);
        EngineLoop.Frame();
    }

    public static object Lua(string function, params object[] args)
    {
        return SDKMain.msInst.Call(function, args);
    }

    /// <summary>
    /// A handler of Dradetix.Call, reached as the script reaches it.
    /// </summary>
    public static object Call(string method, Dictionary<object, object> data)
    {
        return SDKMain.msInst.OnCall(method, data);
    }

    public static Dictionary<object, object> Args(params object[] pairs)
    {
        Dictionary<object, object> d = new Dictionary<object, object>();
        for (int i = 0; i < pairs.Length; i += 2)
        {
            d[pairs[i]] = pairs[i + 1];
        }
        return d;
    }
}
