// Stand-in for NGUI 3.x's UICamera, UIButton, UISlider, UIInput, EventDelegate and UIEventListener, written from the game's callers. There is no touch input: events arrive as messages (e.g. OnClick).
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> s_active = new List<UICamera>();

    // The camera of the first enabled UICamera.
    public static Camera mainCamera
    {
        get
        {
            foreach (var ui in s_active)
            {
                Camera cam = ui != null ? ui.GetComponent<Camera>() : null;
                if (cam != null) return cam;
            }
            return null;
        }
    }

    void OnEnable() => s_active.Add(this);
    void OnDisable() => s_active.Remove(this);
}

public class UIButton : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
    float m_value = 1f;

    public float value { get => m_value; set => m_value = value < 0f ? 0f : value > 1f ? 1f : value; }
}

public class UIInput : MonoBehaviour
{
    public string value { get; set; } = "";
    public bool selected { get; set; }
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
}

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback m_callback;

    public EventDelegate(Callback call) { m_callback = call; }

    // Calls the callback; false when there is none.
    public bool Execute()
    {
        if (m_callback == null) return false;
        m_callback();
        return true;
    }
}

// Turns the OnClick message an object receives into a call of onClick.
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    // The object's listener, added if it has none.
    public static UIEventListener Get(GameObject go)
    {
        var listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
