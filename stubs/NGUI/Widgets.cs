// Stand-in for NGUI 3.x's UIWidget, UISprite, UILabel, UITexture, UIAtlas, UISpriteData and UIFont, written from the game's callers. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Pivot pivot { get; set; } = Pivot.Center;
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Color color { get; set; } = Color.white;

    // Snaps the widget to whole pixels.
    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.FloorToInt(p.x + 0.5f), Mathf.FloorToInt(p.y + 0.5f), Mathf.FloorToInt(p.z + 0.5f));
    }
}

public class UISprite : UIWidget
{
    public UIAtlas atlas { get; set; }
    public string spriteName { get; set; }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
    public Material material { get; set; }

    // Sizes the widget to its texture, then snaps it to whole pixels.
    public override void MakePixelPerfect()
    {
        if (mainTexture != null) { width = mainTexture.width; height = mainTexture.height; }
        base.MakePixelPerfect();
    }
}

public class UISpriteData
{
    public string name = "Sprite";
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
}

public class UIFont : MonoBehaviour
{
    public int dynamicFontSize = 16;
}
