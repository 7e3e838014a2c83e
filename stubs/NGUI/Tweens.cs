// Stand-in for NGUI 3.x's TweenPosition, TweenScale and SpringPanel, written from the game's callers.
using UnityEngine;

// Moves the object's localPosition linearly to the target over the duration, then disables itself.
public class TweenPosition : MonoBehaviour
{
    Vector3 m_from, m_to;
    float m_duration, m_elapsed;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var tween = go.GetComponent<TweenPosition>();
        if (tween == null) tween = go.AddComponent<TweenPosition>();
        tween.m_from = go.transform.localPosition;
        tween.m_to = pos;
        tween.m_duration = duration;
        tween.m_elapsed = 0f;
        if (duration <= 0f) { go.transform.localPosition = pos; tween.enabled = false; }
        else tween.enabled = true;
        return tween;
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        float f = Mathf.Min(1f, m_elapsed / m_duration);
        transform.localPosition = m_from + (m_to - m_from) * f;
        if (f >= 1f) enabled = false;
    }
}

// Scales the object's localScale linearly to the target over the duration, then disables itself.
public class TweenScale : MonoBehaviour
{
    Vector3 m_from, m_to;
    float m_duration, m_elapsed;

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var tween = go.GetComponent<TweenScale>();
        if (tween == null) tween = go.AddComponent<TweenScale>();
        tween.m_from = go.transform.localScale;
        tween.m_to = scale;
        tween.m_duration = duration;
        tween.m_elapsed = 0f;
        if (duration <= 0f) { go.transform.localScale = scale; tween.enabled = false; }
        else tween.enabled = true;
        return tween;
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        float f = Mathf.Min(1f, m_elapsed / m_duration);
        transform.localScale = m_from + (m_to - m_from) * f;
        if (f >= 1f) enabled = false;
    }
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
