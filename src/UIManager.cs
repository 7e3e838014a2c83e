/*
 * Loads UI prefabs from UI/Prefab/ by name and caches each instance in a static dictionary keyed
 * by that name, so a second load returns the same object. New instances are parented under this
 * object or the given parent, zeroed, scaled to one, and have depth added to every panel and
 * widget beneath them. UIWin.Close removes an entry by object name, which matches the key.
 */
using UnityEngine;
using SDK;
using System.Collections.Generic;

public class UIManager : MonoBehaviour {

    public enum Folder
    {
        Default,
        Building,
    }

    public static UIManager Instance;

	void Awake () 
    {
        Instance = this;
    }
    public static Dictionary<string, GameObject> dicExsitObj = new Dictionary<string, GameObject>();
    public GameObject LoadUI(string name, int depth = 2, GameObject parent = null)
    {
        GameObject go = null;
        // Depth and parent apply only on first load; a cached window keeps its first placement and
        // depth.
        if (!dicExsitObj.ContainsKey(name))
        {
            go = ResLoad.msInst.LoadUI("UI/Prefab/" + name);
            dicExsitObj.Add(name, go);
            go.name = name;
            SetGameObjectTransform(go, depth, parent);
        }
        else
        {
            go = dicExsitObj[name];
        }
        return go;
    }
    public T LoadUI<T>(Folder folder = Folder.Default, int depth = 2, GameObject parent = null) where T : UnityEngine.Component
    {
        // The key is the type's full name. With Folder.Building it becomes Building/ followed by
        // that name. GetComponent returns null if the prefab lacks T.
        string name = typeof(T).ToString();
        if (folder != Folder.Default)
            name = folder + "/" + typeof(T);
        GameObject go = LoadUI(name, depth, parent);
        return go.GetComponent<T>();
    }

    void SetGameObjectTransform(GameObject go,int depth,GameObject parent)
    {
        go.transform.parent = parent != null ? parent.transform : this.gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = new Vector3(1f, 1f, 1f);

        SetDepth(go, depth);
    }
    void SetDepth(GameObject go, int depth)
    {
        // Inactive children are included, so hidden parts get the same offset. The depth is added,
        // not set: a sprite at 5 with depth 2 ends at 7.
        UIPanel[] panels = go.transform.GetComponentsInChildren<UIPanel>(true);
        UILabel[] labels = go.GetComponentsInChildren<UILabel>(true);
        UISprite[] sprites = go.GetComponentsInChildren<UISprite>(true);
        UITexture[] textures = go.GetComponentsInChildren<UITexture>(true);
        foreach (UIPanel panel in panels)
        {
            panel.depth += depth;
        }
        foreach (UILabel label in labels)
        {
            label.depth += depth;
        }
        foreach (UISprite sprite in sprites)
        {
            sprite.depth += depth;
        }
        foreach (UITexture texture in textures)
        {
            texture.depth += depth;
        }
    }
    public UIWin GetUI(string name)
    {
        GameObject go = null;
        // Returns null for names never loaded or already closed.
        dicExsitObj.TryGetValue(name, out go);
        if (go != null)
        {
            return go.GetComponent<UIWin>();
        }
        return null;
    }
}
