// Stand-in for NGUI 3.x's NGUIMath, written from the game's callers.
using UnityEngine;

public static class NGUIMath
{
    // The box around the enabled widgets under t (t included, active objects only), in t's local space.
    // A widget spans width x height around its localPosition as its pivot says.
    public static Bounds CalculateRelativeWidgetBounds(Transform t)
    {
        UIWidget[] widgets = t.GetComponentsInChildren<UIWidget>();
        Quaternion r = t.rotation;
        Quaternion inverse = new Quaternion(-r.x, -r.y, -r.z, r.w);
        Vector3 tPos = t.position, tScale = t.lossyScale;
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (var w in widgets)
        {
            if (!w.enabled) continue;
            int px = (int)w.pivot % 3, py = (int)w.pivot / 3;
            float left = -w.width * px * 0.5f, bottom = -w.height * (2 - py) * 0.5f;
            Transform wt = w.transform;
            Vector3 wPos = wt.position, wScale = wt.lossyScale;
            Quaternion wRot = wt.rotation;
            for (int corner = 0; corner < 4; corner++)
            {
                Vector3 local = new Vector3(left + (corner & 1) * w.width, bottom + (corner >> 1) * w.height, 0f);
                Vector3 world = wPos + wRot * new Vector3(local.x * wScale.x, local.y * wScale.y, 0f);
                Vector3 rel = inverse * (world - tPos);
                rel = new Vector3(tScale.x != 0f ? rel.x / tScale.x : 0f, tScale.y != 0f ? rel.y / tScale.y : 0f, tScale.z != 0f ? rel.z / tScale.z : 0f);
                if (!any) { min = max = rel; any = true; continue; }
                min = new Vector3(Mathf.Min(min.x, rel.x), Mathf.Min(min.y, rel.y), Mathf.Min(min.z, rel.z));
                max = new Vector3(Mathf.Max(max.x, rel.x), Mathf.Max(max.y, rel.y), Mathf.Max(max.z, rel.z));
            }
        }
        return any ? new Bounds((min + max) * 0.5f, max - min) : new Bounds(Vector3.zero, Vector3.zero);
    }
}
