// Stand-in for UnityEngine's Application, Debug, Time, Screen, SleepTimeout and PlayerPrefs (Unity 4.x API), written from the game's callers.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        Android = 11,
        LinuxPlayer = 13,
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class Application
    {
        static readonly string s_dataPath = MakeDir(Path.Combine(AppContext.BaseDirectory, "Data"));
        static readonly string s_persistent = MakeDir(Path.Combine(s_dataPath, "persistent"));
        static readonly string s_streaming = MakeDir(Path.Combine(s_dataPath, "StreamingAssets"));
        internal static LogCallback s_logCallback;

        static string MakeDir(string path) { Directory.CreateDirectory(path); return path; }

        public static string dataPath => s_dataPath;
        public static string persistentDataPath => s_persistent;
        public static string streamingAssetsPath => s_streaming;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        // The simulated frame rate by default.
        public static int targetFrameRate { get; set; } = 30;
        public static int loadedLevel => EngineLoop.s_loadedLevel;

        // At the end of the current frame (at once outside a frame): the scene is destroyed and the level's builder runs.
        public static void LoadLevel(int index) => EngineLoop.LoadLevel(index);

        // One handler, as in Unity 4: a new registration replaces the previous one (null removes it).
        public static void RegisterLogCallback(LogCallback handler) => s_logCallback = handler;
    }

    // Writes to stdout with a "[Log] ", "[Warning] " or "[Error] " prefix and hands each message to the log callback.
    public static class Debug
    {
        static readonly object s_lock = new object();
        [ThreadStatic] static bool t_inCallback;

        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);

        internal static void LogException(Exception e) => Emit(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace ?? "");

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Emit(type, text, Application.s_logCallback != null ? Environment.StackTrace : "");
        }

        static void Emit(LogType type, string text, string stack)
        {
            string prefix = type == LogType.Log ? "[Log] " : type == LogType.Warning ? "[Warning] " : "[Error] ";
            lock (s_lock)
            {
                Console.WriteLine(prefix + text);
                if (type == LogType.Exception) Console.WriteLine(stack);
            }
            var callback = Application.s_logCallback;
            if (callback == null || t_inCallback) return;
            t_inCallback = true;
            try { callback(text, stack, type); }
            catch (Exception e) { lock (s_lock) Console.WriteLine("[Error] log callback failed: " + e); }
            finally { t_inCallback = false; }
        }
    }

    // Simulated time: each frame lasts 1/30 s; time and deltaTime are scaled by timeScale, realtimeSinceStartup is not.
    public static class Time
    {
        public static float time => (float)EngineLoop.s_time;
        public static float deltaTime => EngineLoop.FrameTime * timeScale;
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup => (float)EngineLoop.s_realtime;
        public static int renderedFrameCount => EngineLoop.s_frame;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 960;
        public static int height { get; private set; } = 640;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        internal const int SystemSetting = -2;
    }

    // Kept in memory for the run; Save has nothing further to write.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue) => s_values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue) => s_values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static void SetInt(string key, int value) => s_values[key] = value;
        public static void SetString(string key, string value) => s_values[key] = value;
        public static void Save() { }
    }
}
