/*
 * Caches one dynamic UIFont clone per size, parented under a "Font" GameObject created in Awake.
 * Awake also publishes the instance and registers Clear with Lua.delegate_clear_list, which lets
 * that list empty the static cache and destroy the holder object.
 */
using UnityEngine;
using System.Collections.Generic;
using SDK;

public class UIFontManager : MonoBehaviour
{
    public UIFont FontParent;
    public int[] FontSizes;
    GameObject go;

    public static UIFontManager Instance;
    public tk2dSpriteCollectionData Tk2dFontCollection;
    public static Dictionary<int, UIFont> dicFonts = new Dictionary<int, UIFont>();
    /// <summary>
    /// Once go has been destroyed, CreateFont returns null. Clear always returns 0.
    /// </summary>
    public int Clear()
    {
        if (dicFonts != null)
        {

            dicFonts.Clear();
        }
        if (go != null)
        {
            Destroy(go);
        }
        return 0;
    }
    void Awake()
    {
        go = new GameObject("Font");
        Instance = this;
        Lua.delegate_clear_list.Add(new Lua.DelegateClear(Clear));
    }

    public UIFont CreateFont(int size)
    {
        if (go == null) return null;
        // The first request for a size clones FontParent and names it, for example, size24; later
        // requests return the stored font.
        if (!dicFonts.ContainsKey(size))
        {
            UIFont font = Instantiate(FontParent) as UIFont;
            font.dynamicFontSize = size;
            font.transform.parent = go.transform;
            font.name = "size" + size;
            dicFonts.Add(size, font);
        }
        return dicFonts[size];
    }
}
