/*
 * Sizes the cells of a UIGrid on this object so that MaxCount items fit across Bg's width minus
 * padding on both sides, then lays the items out. Optionally it also spaces a grid on the parent
 * by the background width plus 30. Runs once in Awake; ChildItems must hold at least one entry.
 */
using UnityEngine;

/// <summary>
/// fit grid cell width to Bg automatic
/// </summary>
public class ScrollViewHelper : MonoBehaviour
{
    public GameObject[] ChildItems;
    public GameObject Bg;
    public bool useScrollView;
    public int MaxCount = 7;
    public float padding_left  = 5;

    void Awake()
    {
        Vector3 bgSize = NGUIMath.CalculateRelativeWidgetBounds(Bg.transform).size;
        Vector3 bgHeight = NGUIMath.CalculateRelativeWidgetBounds(Bg.transform).size;
        // Example: a Bg 400 wide with padding_left 5 and MaxCount 7 gives (400 - 10) / 7 ≈ 55.7
        // per cell. A zero or negative result leaves cellWidth as it was.
        float padding_width = (bgSize.x - padding_left*2)/ MaxCount;
        Vector3 ItemSize = NGUIMath.CalculateRelativeWidgetBounds(ChildItems[0].transform).size;

        UIGrid g = gameObject.GetComponent<UIGrid>();
        if (g == null)
        {
            g = gameObject.AddComponent<UIGrid>();
            
        }
        if (padding_width > 0)
            g.cellWidth = padding_width;
        g.Reposition();

        if (useScrollView)
        {
            // The parent grid's cells are spaced one background width plus 30 apart.
            GameObject gg = gameObject.transform.parent.gameObject;
            UIGrid childG = gg.GetComponent<UIGrid>();
            if (childG == null)
            {
                childG = gg.AddComponent<UIGrid>();
                
            }
            childG.cellWidth = bgSize.x +30;
            childG.Reposition();
        }
    }
}
