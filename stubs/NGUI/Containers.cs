// Stand-in for NGUI 3.x's UIPanel and UIGrid, written from the game's callers.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    float m_alpha = 1f;

    public float alpha { get => m_alpha; set => m_alpha = value < 0f ? 0f : value > 1f ? 1f : value; }
    public int depth { get; set; }
    public Vector4 clipRange { get; set; }
}

// Lays out its active children, sorted by name, in cells: along x (Horizontal) or y (Vertical),
// starting a new line every maxPerLine cells (0: one line). Each child keeps its z.
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow = false;

    void Start() => Reposition();

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    public void Reposition()
    {
        var children = new List<Transform>();
        foreach (Transform child in transform) if (child.gameObject.activeSelf) children.Add(child);
        int x = 0, y = 0;
        foreach (var t in children.OrderBy(c => c.name, System.StringComparer.Ordinal))
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}
