using System.Collections.Generic;
using UnityEngine;

namespace SDK
{
    /// <summary>
    /// Sorts NGUI objects by ascending widget depth (a panel's depth where there is no widget), so
    /// lower ones come first; nulls sort before everything, as in GameObjectComparer.
    /// </summary>
    public class GameObjectDepthComparer : IComparer<GameObject>
    {
        public int Compare(GameObject x, GameObject y)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }
            return Depth(x).CompareTo(Depth(y));
        }

        static int Depth(GameObject go)
        {
            UIWidget widget = go.GetComponent<UIWidget>();
            if (widget != null)
            {
                return widget.depth;
            }
            UIPanel panel = go.GetComponent<UIPanel>();
            return panel != null ? panel.depth : 0;
        }
    }
}
