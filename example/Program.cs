// The start: does the engine's part. It builds the scene's root objects that the game's code
// looks up by name (level 0), the reload scene (level 1), and runs frames.
// Arguments: [the Lua script to run after the game's own] [number of frames, default 100].
using System;
using System.Runtime.InteropServices;
using SimpleAI.Navigation;
using UnityEngine;

public static class GameScene
{
    [DllImport("libc")]
    static extern int setenv(string name, string value, int overwrite);

    /// <summary>
    /// Registers the levels and loads level 0; the native script loader reads GAME_SCRIPT.
    /// </summary>
    public static void Start(string script)
    {
        setenv("GAME_SCRIPT", script ?? "", 1);
        EngineLoop.RegisterLevel(0, Build);
        EngineLoop.RegisterLevel(1, () => new GameObject("ReLoad").AddComponent<SDKReLoad>());
        Application.LoadLevel(0);
    }

    /// <summary>
    /// The game scene: components in the order the scene holds them, so each Awake finds what
    /// it needs (Game's managers before Scene, SDKMain before the script is loaded).
    /// </summary>
    public static void Build()
    {
        GameObject root = new GameObject("GameRoot");
        // Inactive until its fields are set, as a loaded scene sets them before Awake;
        // it starts before SDKMain, whose Start runs the script's first update (script execution order).
        GameObject audio = Child(root, "Audio");
        audio.SetActive(false);
        Audio a = audio.AddComponent<Audio>();
        a.mAudioMusic = Child(audio, "Music").AddComponent<AudioSource>();
        a.mAudioEffect = Child(audio, "Effect").AddComponent<AudioSource>();
        audio.AddComponent<AudioControl>();
        audio.SetActive(true);

        root.AddComponent<SDKMain>();
        root.AddComponent<IClt2Srv>();
        // The scene's anchors exist before Game's managers wake (BuildingMgr finds its anchor).
        GameObject scene = Child(root, "Scene");
        Child(scene, "AnchorActors");
        Child(scene, "AnchorBuildings");
        Child(scene, "AnchorMiscs");
        Child(root, "Game").AddComponent<Game>();

        GameObject grid = Child(Child(scene, "PathFinding_Scene"), "Grid");
        PathGridComponent pathGrid = grid.AddComponent<PathGridComponent>();
        pathGrid.m_numberOfRows = Scene.mnMaxRow;
        pathGrid.m_numberOfColumns = Scene.mnMaxCol;
        pathGrid.m_cellSize = Scene.GridSize;
        grid.AddComponent<BoxCollider>();
        Child(grid.transform.parent.gameObject, "PathManager").AddComponent<PathManagerComponent>();
        scene.AddComponent<Scene>();

        Child(Child(root, "Cameras"), "ShakeCamera").AddComponent<Animation>();
        Child(Child(root, "SceneRoot"), "BG");
        GameObject uiCamera = Child(Child(root, "UIRoot"), "UICamera");
        uiCamera.AddComponent<SDKCamera>();
        Child(uiCamera, "UI Root (2D)").AddComponent<UIManager>();

        GameObject camera = new GameObject("MainCamera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        GameScene.Start(args.Length > 0 ? args[0] : null);
        EngineLoop.Run(args.Length > 1 ? int.Parse(args[1]) : 100);
    }
}
