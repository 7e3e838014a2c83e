/*
 * Builds a row of tk2dSprite children that spell out the decimal digits of Value, with an optional
 * sprite named after Symbol in front. Because the class runs in edit mode, ticking run makes
 * Update rebuild the row once and clear the flag, and Run does the same from code. Each rebuild
 * destroys the old sprites, adds one sprite per character through InitFont, then works out a start
 * offset from the pivot and passes the list to SortList with FontSpace as the step.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]//使整个类都显示到EditView中，即我的类只要绑定了，更改属性，则立即执行
public class ArtFontHelper : UIWin
{

    public int Value = -1;
    public int Deepth = 5;
    public Pivot type = Pivot.Center;

    public int scalePrecent = 100;
    private float FontSpace;
    public string FontColor = string.Empty;
    public SymbolType Symbol;
    tk2dSprite sp;
    UIAtlas atlas;
    GameObject go;
    public bool run;
    List<GameObject> lsFonts = new List<GameObject>();

    void Start()
    {
    }



    void CreateArtFont()
    {
        // Clearing comes first, so a Value of -1 leaves no digit sprites at all.
        ClearOldData();
        if (Value == -1)
            return;
        int length = Value.ToString().Length;

        // Spacing follows scale: a scalePrecent of 150 gives a step of 1.5 local units.
        FontSpace = scalePrecent / 100f;
        if (Symbol != SymbolType.NONE)
            InitFont(Symbol.ToString());

        for (int i = 1; i <= length; i++)
        {
            InitFont(FontColor + Value.ToString()[i - 1].ToString());
        }
        float start = 0;
        switch (type)
        {
            case Pivot.Left:
                {
                    start = 0;
                    break;
                }
            case Pivot.Center:
                {
                    // Even count: 4 sprites at step 1 give start -(2 - 0.5) = -1.5. Odd count: the
                    // unary minus applies before the integer division, so 3 sprites give -3/2 =
                    // -1.
                    if (lsFonts.Count % 2 == 0)
                        start = -(lsFonts.Count / 2 * FontSpace - FontSpace / 2);
                    else
                        start = -lsFonts.Count / 2 * FontSpace;
                    break;
                }
            case Pivot.Right:
                {
                    start = -(lsFonts.Count - 1) * FontSpace;
                    break;
                }
        }
        SortList(null, lsFonts, new Vector3(start, 0f, 0f), FontSpace, 1);
    }
    void InitFont(string spriteName)
    {
        go = new GameObject(spriteName);
        sp = go.AddComponent<tk2dSprite>();
        go.transform.parent = this.transform;
        go.transform.localRotation = Quaternion.identity;
        sp.Collection = UIFontManager.Instance.Tk2dFontCollection;
        sp.spriteId = sp.GetSpriteIdByName(spriteName);
        sp.name = spriteName;
        // Multiplies the sprite's own scale, so size and spacing both follow scalePrecent.
        sp.scale = new Vector3(sp.scale.x * scalePrecent / 100f, sp.scale.y * scalePrecent / 100f);
        lsFonts.Add(sp.gameObject);
    }

    void ClearOldData()
    {
        foreach (var item in this.gameObject.transform.GetComponentsInChildren<tk2dSprite>())
        {
            DestroyImmediate(item.gameObject);
        }
        lsFonts.Clear();
    }

    public void Run()
    {
        CreateArtFont();
    }

    void Update()
    {
        if (run)
        {
            run = false;
            CreateArtFont();
        }
    }
}
