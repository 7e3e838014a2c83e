// Stand-in for NGUI 3.x's TweenPosition, TweenScale and SpringPanel, written from the game's callers.
using UnityEngine;

// Moves a Vector3 of the object (Value) linearly to the target over the duration, then disables itself.
public abstract class Vector3Tween : MonoBehaviour
{
    Vector3 m_from, m_to;
    float m_duration, m_elapsed;

    protected abstract Vector3 Value { get; set; }

    protected static T Begin<T>(GameObject go, float duration, Vector3 to) where T : Vector3Tween
    {
        var tween = go.GetComponent<T>();
        if (tween == null) tween = go.AddComponent<T>();
        tween.m_from = tween.Value;
        tween.m_to = to;
        tween.m_duration = duration;
        tween.m_elapsed = 0f;
        if (duration <= 0f) { tween.Value = to; tween.enabled = false; }
        else tween.enabled = true;
        return tween;
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        float f = Mathf.Min(1f, m_elapsed / m_duration);
        Value = m_from + (m_to - m_from) * f;
        if (f >= 1f) enabled = false;
    }
}

public class TweenPosition : Vector3Tween
{
    protected override Vector3 Value { get { return transform.localPosition; } set { transform.localPosition = value; } }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) { return Begin<TweenPosition>(go, duration, pos); }
}

public class TweenScale : Vector3Tween
{
    protected override Vector3 Value { get { return transform.localScale; } set { transform.localScale = value; } }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale) { return Begin<TweenScale>(go, duration, scale); }
}

// Springs the panel's localPosition toward target (exponentially), then disables itself when there.
public class SpringPanel : MonoBehaviour
{
    const float Strength = 10f;

    public Vector3 target = Vector3.zero;

    void Update()
    {
        Vector3 pos = transform.localPosition;
        float k = 1f - (float)System.Math.Exp(-Strength * Time.deltaTime);
        pos = pos + (target - pos) * k;
        if ((target - pos).sqrMagnitude < 0.0001f) { pos = target; enabled = false; }
        transform.localPosition = pos;
    }
}
