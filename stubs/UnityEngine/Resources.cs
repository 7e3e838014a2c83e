// Stand-in for UnityEngine's Resources and AsyncOperation (Unity 4.x API), written from the game's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal AsyncOperation() { }
    }

    /// <summary>
    /// Loads from the resource folder (Resources/ beside the program). Placeholders: a GameObject prefab
    /// asset named after the path's last segment (also for an untyped Load), a blank 2x2 Texture2D, a
    /// named AudioClip / Material / Sprite, a TextAsset holding the text of the file "path.*" if there is
    /// one (else empty). The same path and type give the same asset. A prefab is built from the text file
    /// "path.prefab" when there is one; each line (after trimming; blank lines and "#" comments skipped)
    /// names a node by its path below the root and, after a colon, component types by name:
    ///   : TypeA TypeB          components on the root (empty path)
    ///   Base                   a child node
    ///   Anchor/Top             nested nodes, parents made as needed
    ///   ProgressBar : UISlider a node with components
    ///   : MessageUI.ItemTemplate = Grid/Item
    ///                          a reference: that field of the node's component set to the node at
    ///                          the path below the root (its GameObject, or its component of the field's type)
    /// Prefab assets are not in the scene: their components get no messages; Instantiate copies them into it.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_cache = new Dictionary<(string, Type), Object>();

        static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) => Load(path, typeof(GameObject));

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance;
            if (typeof(Component).IsAssignableFrom(type))
                return (Load(path, typeof(GameObject)) as GameObject)?.GetComponent(type);
            if (s_cache.TryGetValue((path, type), out var cached) && cached != null) return cached;
            Object asset = Make(path, type);
            if (asset != null) s_cache[(path, type)] = asset;
            return asset;
        }

        // Drops the loader's references; assets the game still holds stay alive.
        public static AsyncOperation UnloadUnusedAssets()
        {
            s_cache.Clear();
            return new AsyncOperation();
        }

        static Object Make(string path, Type type)
        {
            string name = path.Replace('\\', '/').TrimEnd('/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            Object asset;
            if (type == typeof(GameObject)) return LoadPrefab(path, name);
            if (type == typeof(Texture2D) || type == typeof(Texture)) asset = new Texture2D(2, 2, TextureFormat.RGBA32, false);
            else if (type == typeof(Sprite)) asset = new Sprite(new Texture2D(2, 2, TextureFormat.RGBA32, false), new Rect(0f, 0f, 2f, 2f));
            else if (type == typeof(TextAsset)) asset = new TextAsset(ReadText(path));
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                asset = (Object)Activator.CreateInstance(type, true);
            else return null;
            asset.name = name;
            return asset;
        }

        static string ReadText(string path)
        {
            string full = Path.Combine(Folder, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return "";
            string file = Directory.GetFiles(dir, Path.GetFileName(full) + ".*").Where(f => !f.EndsWith(".prefab") && !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
            return file != null ? File.ReadAllText(file) : "";
        }

        static GameObject LoadPrefab(string path, string name)
        {
            EngineLoop.s_buildingAsset++;
            try
            {
                var root = new GameObject(name);
                string file = Path.Combine(Folder, path + ".prefab");
                if (File.Exists(file))
                    foreach (string raw in File.ReadAllLines(file))
                    {
                        string line = raw.Trim();
                        if (line.Length == 0 || line.StartsWith("#")) continue;
                        int eq = line.IndexOf('=');
                        string target = eq < 0 ? null : line.Substring(eq + 1).Trim();
                        if (eq >= 0) line = line.Substring(0, eq).Trim();
                        int colon = line.IndexOf(':');
                        string nodePath = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                        Transform node = root.transform;
                        foreach (string part in nodePath.Split('/', StringSplitOptions.RemoveEmptyEntries))
                        {
                            Transform child = node.Find(part);
                            if (child == null) { child = new GameObject(part).transform; child.parent = node; }
                            node = child;
                        }
                        if (colon < 0) continue;
                        if (target != null)
                        {
                            string[] spec = line.Substring(colon + 1).Trim().Split('.');
                            Component owner = node.gameObject.GetComponent(EngineLoop.FindType(spec[0]));
                            var field = owner.GetType().GetField(spec[1]);
                            GameObject to = root.transform.Find(target).gameObject;
                            field.SetValue(owner, field.FieldType == typeof(GameObject) ? to : (object)to.GetComponent(field.FieldType));
                            continue;
                        }
                        foreach (string typeName in line.Substring(colon + 1).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                        {
                            Type t = EngineLoop.FindType(typeName);
                            if (t == null || !typeof(Component).IsAssignableFrom(t)) Debug.LogError(file + ": unknown component type '" + typeName + "'");
                            else if (node.gameObject.GetComponent(t) == null) node.gameObject.AddComponent(t);
                        }
                    }
                return root;
            }
            finally { EngineLoop.s_buildingAsset--; }
        }
    }
}
