// Stand-in for iTween (the variant whose "onupdate"/"oncomplete" values are System.Action<iTween, object>), written from the game's callers.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A tween is a component on the animated object. It waits "delay" seconds, then runs for "time"
/// seconds (default 1) of simulated time with "easetype" (default linear), calling "onupdate" with
/// (tween, current value) every frame and "oncomplete" with (tween, "oncompleteparams") at the end of
/// each pass ("oncomplete" may also be a method name, sent to the object). LoopType.none then removes
/// the tween; pingPong runs back and forth until stopped. MoveTo ("position", "islocal") and ScaleTo
/// ("scale", or "to") replace a running tween of the same kind on the object; ValueTo ("from", "to",
/// floats) tweens run side by side.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine }
    public enum LoopType { none, pingPong }

    enum Kind { Move, Scale, Value }

    Kind m_kind;
    Hashtable m_args;
    float m_time, m_delay, m_percent;
    bool m_local, m_started, m_reverse, m_stopped;
    EaseType m_ease;
    LoopType m_loop;
    Vector3 m_fromV, m_toV;
    float m_fromF, m_toF;

    // Pairs of key and value.
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0) { Debug.LogError("Tween Error: Hash requires an even number of arguments!"); return null; }
        for (int i = 0; i < args.Length - 1; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);

    public static void ScaleTo(GameObject target, Vector3 scale, float time) => Launch(target, Kind.Scale, Hash("scale", scale, "time", time));

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);

    public static iTween ValueTo(GameObject target, Hashtable args) => Launch(target, Kind.Value, args);

    // Stops and removes every tween on the object.
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) tween.Dispose();
    }

    // Stops this tween and removes it.
    public void Dispose()
    {
        m_stopped = true;
        Destroy(this);
    }

    static iTween Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (kind != Kind.Value)
            foreach (var other in target.GetComponents<iTween>()) if (other.m_kind == kind && !other.m_stopped) other.Dispose();
        args = args ?? new Hashtable();
        var tween = target.AddComponent<iTween>();
        tween.m_kind = kind;
        tween.m_args = args;
        tween.m_time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.m_delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        tween.m_local = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
        tween.m_ease = args["easetype"] is string e ? (EaseType)Enum.Parse(typeof(EaseType), e, true) : args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        tween.m_loop = args["looptype"] is string l ? (LoopType)Enum.Parse(typeof(LoopType), l, true) : args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        return tween;
    }

    // The start values are taken when the delay is over. (Helper names start with "Tween" so that a
    // method name given as "oncomplete", sent to the object, does not reach them.)
    void TweenBegin()
    {
        m_started = true;
        Transform t = transform;
        switch (m_kind)
        {
            case Kind.Move:
                m_fromV = m_local ? t.localPosition : t.position;
                m_toV = m_args["position"] is Vector3 p ? p : m_fromV;
                break;
            case Kind.Scale:
                m_fromV = t.localScale;
                m_toV = m_args["scale"] is Vector3 s ? s : m_args["to"] is Vector3 to ? to : m_fromV;
                break;
            default:
                m_fromF = Convert.ToSingle(m_args["from"] ?? 0f);
                m_toF = Convert.ToSingle(m_args["to"] ?? 0f);
                break;
        }
    }

    void Update()
    {
        if (m_stopped) return;
        if (m_delay > 0f) { m_delay -= Time.deltaTime; return; }
        if (!m_started) TweenBegin();
        m_percent = m_time > 0f ? Math.Min(1f, m_percent + Time.deltaTime / m_time) : 1f;
        TweenApply(m_reverse ? 1f - m_percent : m_percent);
        if (m_percent < 1f || m_stopped) return;
        TweenFinishPass();
    }

    void TweenApply(float percent)
    {
        float f = m_ease == EaseType.easeOutSine ? (float)Math.Sin(percent * Math.PI / 2) : percent;
        object value;
        if (m_kind == Kind.Value) value = m_fromF + (m_toF - m_fromF) * f;
        else
        {
            Vector3 v = m_fromV + (m_toV - m_fromV) * f;
            if (m_kind == Kind.Scale) transform.localScale = v;
            else if (m_local) transform.localPosition = v;
            else transform.position = v;
            value = v;
        }
        TweenCallback("onupdate", value);
    }

    void TweenFinishPass()
    {
        if (m_loop == LoopType.pingPong) { m_reverse = !m_reverse; m_percent = 0f; }
        else Dispose();
        TweenCallback("oncomplete", m_args["oncompleteparams"]);
    }

    void TweenCallback(string key, object value)
    {
        object callback = m_args[key];
        if (callback is Action<iTween, object> action)
        {
            try { action(this, value); }
            catch (Exception e) { Debug.LogError(e.ToString()); }
        }
        else if (callback is string method) SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }
}
