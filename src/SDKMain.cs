/*
 * Hosts one Lua state and drives the game's Lua scripts from Unity. Awake publishes the instance
 * in msInst, Start opens the state with Load and runs the Lua __init__ once, and each Update then
 * calls __update__ under Lua.lua_outer_lock. Call is the single gateway into Lua, invoking a named
 * global with C# values; pause events, AnySDK callbacks, GUI messages and resource loading all
 * pass through it. A second path carries server traffic: handlers keyed by message id receive JSON
 * frames decoded into dictionaries, sessions keep sent requests under an increasing seq, and Timer
 * backs one-shot and repeating callbacks. Reload is deferred: ReLoad only sets a flag, and the
 * next Update closes the state, clears msInst and loads scene 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using SDK;
using anysdk;
using LitJson;


public class SDKMain : MonoBehaviour
{
    /// <summary>
    /// Lua's type tag for functions, as in the standard Lua C API; Call uses it to check that the
    /// named global can be invoked.
    /// </summary>
    private const int LUA_TFUNCTION = 6;

    public int login_server_id = 1;

    /// <summary>
    /// Set in Awake and cleared by OnReLoad; most public entry points return early while it is
    /// null, so after OnReLoad this object stops talking to Lua.
    /// </summary>
    public static SDKMain msInst;
    [HideInInspector]
    public bool init_flag = false;

    /// <summary>
    /// Sequence number sent along with each on_recv_msg event; it changes only through
    /// SetAnySDKSeq.
    /// </summary>
    double anysdk_seq;
    [HideInInspector]
    bool anysdk_init_flag = false;

    /// <summary>
    /// Text that OnGUI draws when no on_show_msg or on_clear_msg delegate is assigned; null means
    /// there is nothing to draw.
    /// </summary>
    private string msg;

    public delegate void DelegateOnShowMsg(string msg);
    public DelegateOnShowMsg on_show_msg;

    public delegate void DelegateOnClearMsg();
    public DelegateOnClearMsg on_clear_msg;

    public GameObject GameRoot
    {
        get { return this.gameObject; }
    }

    public int version = 1;
    public string url = "http://127.0.0.1:8080/ql3g";
    public bool update_flag = true;
    public bool release_flag = true;
    public int thread_num = 50;
    public string loglevel = "debug";
    public bool local_flag = false;
    public bool debug = false;
    [HideInInspector]
    public bool gui_flag = false;

    /// <summary>
    /// Handle of the native Lua state, static and so shared by all instances, and zero while
    /// closed; Load replaces it and OnReLoad closes it.
    /// </summary>
    public static IntPtr _L = IntPtr.Zero;

    [HideInInspector]
    public bool reload_flag = false;

    void Awake()
    {
        // Published before Start runs, so the msInst guards in Start and Load pass.
        msInst = this;

        Lua.EX_Init();
        Dradetix.Instance.RegisterHandler();
        // Keeps the screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// 设置AnySDK的Seq
    /// </summary>
    /// <param name="gid"></param>
    public void SetAnySDKSeq(double gid)
    {
        anysdk_seq = gid;
    }

    /// <summary>
    /// Each AnySDK callback below is registered by name in AnySDKInit; they differ only in the
    /// callback_from tag (User, KIAP, Share, Ads, Push, Social) that tells Lua which SDK module
    /// raised the event.
    /// </summary>
    private void AnySDKUserCallBack(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Dictionary<string, string> dic = AnySDKUtil.stringToDictionary(msg);
        dic["callback_from"] = "User";

        OnMessage(dic);
    }

    private void AnySDKIAPCallBack(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Dictionary<string, string> dic = AnySDKUtil.stringToDictionary(msg);
        dic["callback_from"] = "KIAP";

        OnMessage(dic);
    }

    private void AnySDKShareCallBack(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Dictionary<string, string> dic = AnySDKUtil.stringToDictionary(msg);
        dic["callback_from"] = "Share";

        OnMessage(dic);
    }

    private void AnySDKAdsCallBack(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Dictionary<string, string> dic = AnySDKUtil.stringToDictionary(msg);
        dic["callback_from"] = "Ads";

        OnMessage(dic);
    }

    private void AnySDKPushCallBack(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Dictionary<string, string> dic = AnySDKUtil.stringToDictionary(msg);
        dic["callback_from"] = "Push";

        OnMessage(dic);
    }

    private void AnySDKSocialCallBack(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Dictionary<string, string> dic = AnySDKUtil.stringToDictionary(msg);
        dic["callback_from"] = "Social";

        OnMessage(dic);
    }
    
    protected virtual void OnApplicationPause(bool paused)
    {
        if (msInst == null)
        {
            return;
        }
        // Pause and wake events are raised only after the Lua __init__ has run.
        if (true == this.init_flag)
        {
            if (true == paused)
            {
                this.Call("g_event_trigger", "app.pause");
            }
            else
            {
                this.Call("g_event_trigger", "app.wakeup");
            }
        }
    }

    public void OnMessage(object o)
    {
        if (msInst == null)
        {
            return;
        }
        // A string goes through as a string; the AnySDK dictionaries take the other branch, and
        // both reach Lua as on_recv_msg with the current anysdk_seq.
        if (o is string)
        {
            Call("g_event_trigger", "on_recv_msg", o as string, anysdk_seq);
        }
        else
        {
            Call("g_event_trigger",  "on_recv_msg", o, anysdk_seq);
        }
    }

    public delegate object DelegateMethod(Dictionary<object, object> data);
    /// <summary>
    /// Methods exposed by id for OnCall; emptied whenever the Lua state is closed in Load or
    /// OnReLoad.
    /// </summary>
    Dictionary<System.String, DelegateMethod> delegate_methods = new Dictionary<string, DelegateMethod>();

    public object Call(string func_name, params object[] values)
    {
        if (msInst == null)
        {
            return null;
        }
        // All Lua access is serialised on this lock so calls from other threads cannot interleave
        // with the Update cycle.
        lock (Lua.lua_outer_lock)
        {
            // Remembers the stack top so the stack can be restored to exactly this height on every
            // exit.
            int n = Lua.lua_gettop(_L);
            Lua.lua_getglobal(_L, func_name);
            // If the global is missing or not a function, the pushed value is popped before
            // throwing, so the stack stays balanced.
            if (LUA_TFUNCTION != Lua.lua_type(_L, -1))
            {
                Lua.lua_settop(_L, n);
                throw new InvalidOperationException("no such function " + func_name);
            }
            foreach (object v in values)
            {
                Lua.lua_pushcsobject(_L, v);
            }
            // After the call, whatever is left above n is treated as the result: only the slot at
            // n + 1 is read, and then everything above n is dropped. For example, with n = 3 and
            // the stack ending at 4, the value at index 4 is returned.
            int ret = Lua.docall(_L, values.Length, 0);
            Lua.report(_L, ret);

            // When nothing is left above n there is no result, and null is returned.
            if (n == Lua.lua_gettop(_L))
            {
                return null;
            }
            object v1 = Lua.lua_tocsobjectv2(_L, n + 1);
            Lua.lua_settop(_L, n);
            return v1;
        }
    }

    /// <summary>
    /// Static so it can be handed to Lua.printstr; it logs nothing while no instance is live.
    /// </summary>
    public static void WriteLine(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        Debug.Log(msg);
    }

    public void Load()
    {
        if (msInst == null)
        {
            return;
        }
        lock (Lua.lua_outer_lock)
        {
            // Hands WriteLine to Lua.printstr, which logs through Debug.Log.
            Lua.printstr = SDKMain.WriteLine;
            // An existing state is torn down first: delegate methods are cleared, then the
            // Unity-side bindings, then the state is closed. This lets Load be called again to
            // restart Lua from scratch.
            if (_L != IntPtr.Zero)
            {
                if (delegate_methods != null)
                {
                    delegate_methods.Clear();
                }
                Lua.lua_UnityClear(_L);
                Lua.lua_close(_L);
                _L = IntPtr.Zero;
            }
            _L = Lua.lua_open();
            Lua.lua_UnityInit(_L);
        }
    }

    /// <summary>
    /// Re load.
    /// </summary>
    public void ReLoad()
    {
        // Only flags the request; the teardown runs at the start of the next Update, so the state
        // is not closed while a Call into Lua may still be on the stack.
        reload_flag = true;
    }

    /// <summary>
    /// On re load.
    /// </summary>
    public void OnReLoad()
    {
        lock (Lua.lua_outer_lock)
        {
            reload_flag = false;
            // Clearing msInst makes every guarded method, Update included, do nothing until a new
            // SDKMain's Awake sets it again.
            msInst = null;
            if (_L != IntPtr.Zero)
            {
                if (delegate_methods != null)
                {
                    delegate_methods.Clear();
                }
                Lua.lua_UnityClear(_L);
                Lua.lua_close(_L);
                _L = IntPtr.Zero;
            }
            // Loads scene 1 by build index.
            Application.LoadLevel(1);
        }
    }

    /// <summary>
    /// 运行目标脚本.
    /// </summary>
    public void Init()
    {
        if (msInst == null)
        {
            return;
        }
        // __init__ runs at most once per instance; init_flag also gates LuaUpdate in Update, the
        // events in OnApplicationPause and the calls in OnCall.
        if (!init_flag)
        {
            Call("__init__");
            init_flag = true;
        }
    }

    /// <summary>
    /// anysdk初始化Listener
    /// </summary>
    public void AnySDKInit()
    {
        if (msInst == null)
        {
            return;
        }
        // Guarded so each AnySDK module gets its listener only once. The callback methods are
        // given as strings, so renaming a callback means changing its string here too.
        if (!anysdk_init_flag)
        {
            AnySDKUser.getInstance().setListener(this, "AnySDKUserCallBack");
            AnySDKIAP.getInstance().setListener(this, "AnySDKIAPCallBack");
            AnySDKShare.getInstance().setListener(this, "AnySDKShareCallBack");
            AnySDKAds.getInstance().setListener(this, "AnySDKAdsCallBack");
            AnySDKPush.getInstance().setListener(this, "AnySDKPushCallBack");
            AnySDKSocial.getInstance().setListener(this, "AnySDKSocialCallBack");

            anysdk_init_flag = true;
        }
    }

    public void LuaUpdate()
    {
        if (msInst == null)
        {
            return;
        }
        // PreUpdate and PostUpdate bracket the Lua __update__ inside one lock so no other Call can
        // interleave between them. Call takes the same lock again, which Monitor allows on the
        // same thread.
        lock (Lua.lua_outer_lock)
        {
            Lua.lua_PreUpdate(_L);
            Call("__update__");
            Lua.lua_PostUpdate(_L);
        }
    }
    protected virtual void Start()
    {
        if (msInst == null)
        {
            return;
        }
        // Load, Init and a first LuaUpdate run in this order because Init needs the state that
        // Load opened. Init already sets init_flag; setting it here too keeps the block one-shot.
        if (!init_flag)
        {
            Load();
            Init();
            LuaUpdate();

            init_flag = true;
        }
    }

    protected virtual void Update()
    {
        if (msInst != null)
        {
            // A pending reload takes priority over this frame's update.
            if (reload_flag)
            {
                OnReLoad();
            }
            else if (init_flag)
            {
                LuaUpdate();
            }
        }
    }

    public void ShowMsg(string msg)
    {
        if (msInst == null)
        {
            return;
        }
        // An assigned display delegate takes over; otherwise the text is kept for OnGUI to draw.
        if (on_show_msg != null)
        {
            on_show_msg(msg);
        }
        else
        {
            this.msg = msg;
        }
    }

    public void ClearMsg()
    {
        if (msInst == null)
        {
            return;
        }
        if (on_clear_msg != null)
        {
            on_clear_msg();
        }
        else 
        {
            msg = null;
        }
    }

    void OnGUI()
    {
        if (msInst != null)
        {
            // With gui_flag set, drawing is left to Lua's g_unity_ongui; otherwise a label is
            // drawn 150 pixels below screen centre. For example, on a 1080-high screen its top is
            // at y = 690.
            if (gui_flag)
            {
                if (msg != null)
                {
                    this.Call("g_unity_ongui", msg);
                }
            }
            else
            {
                if (msg != null)
                {
                    GUIStyle style = GUI.skin.GetStyle("Label");
                    style.alignment = TextAnchor.UpperCenter;
                    style.fontSize = 30;
                    style.richText = true;
                    GUI.Label(new Rect(0, Screen.height / 2 + 150, Screen.width, 50), 
                        msg, style);
                }
            }
        }
    }

    public void RegisterMethod(System.String method_id, DelegateMethod m)
    {
        // Registering the same id again replaces the earlier method.
        delegate_methods[method_id] = m;
    }

    public object OnCall(System.String msg_id, Dictionary<object, object> msg)
    {
        if (msInst == null)
        {
            return null;
        }
        // Before __init__ has run, calls are ignored and return null; an unknown id also gives
        // null.
        if (!init_flag)
        {
            return null;
        }

        DelegateMethod m = null;
        delegate_methods.TryGetValue(msg_id, out m);
        if (m != null)
        {
            return m(msg);
        }
        
        return null;
    }

    /// <summary>
    /// Server message handlers by message id, and the sent requests by seq.
    /// </summary>
    Dictionary<String, Action<Dictionary<object, object>>> handlers = new Dictionary<String, Action<Dictionary<object, object>>>();
    Dictionary<double, Dictionary<String, Dictionary<object, object>>> sessions = new Dictionary<double, Dictionary<String, Dictionary<object, object>>>();
    double last_seq = 0;

    /// <summary>
    /// 这是自己的实现.
    /// </summary>
    /// <param name="msg_id">Message identifier.</param>
    /// <param name="handler">Handler.</param>
    /// <param name="moreCb">更多回调</param>
    public void RegisterHandler(String msg_id, Action<Dictionary<object, object>> handler, bool moreCb = false)
    {
        Action<Dictionary<object, object>> h;
        // With moreCb set, the new handler is appended to the existing multicast delegate, so the
        // older one runs first and then the new one; otherwise it replaces the entry.
        if (moreCb && handlers.TryGetValue(msg_id, out h))
        {
            handler = h + handler;
        }
        handlers[msg_id] = handler;
    }

    /// <summary>
    /// This is custom implementation.
    /// </summary>
    /// <param name="msg_id">Message identifier.</param>
    /// <param name="handler">Handler.</param>
    public void DeleteHandler(String msg_id, Action<Dictionary<object, object>> handler)
    {
        Action<Dictionary<object, object>> h;
        if (handlers.TryGetValue(msg_id, out h))
        {
            // Delegate subtraction removes the last matching occurrence. If that was the only
            // handler, the entry stays with a null value, which OnRecvMsg skips.
            handlers[msg_id] = h - handler;
        }
    }

    /// <summary>
    /// Calls a(o) every time seconds through one of Timer's repeating units, which is the id.
    /// </summary>
    public object SetRepeat(double time, Action<object> a, object o)
    {
        TUnit unit;
        Timer.msInst.GetTimer(out unit);
        // The double time is narrowed to float for both timing arguments, and the lambda captures
        // o, so every firing sees the same object.
        unit.Init(() => a(o), (float)time, (float)time);
        unit.Resume();
        return unit;
    }

    /// <summary>
    /// Stops a repeat or drops a timer that has not fired yet.
    /// </summary>
    public void RemoveTimer(object timer_id)
    {
        // The id's type tells the two timer kinds apart: a TUnit comes from SetRepeat, and the
        // callback delegate comes from SetTimer.
        if (timer_id is TUnit)
        {
            (timer_id as TUnit).Die();
        }
        else
        {
            Timer.msInst.RmCallBack(timer_id as GameTimerCallBack);
        }
    }

    public Dictionary<String, Dictionary<object, object>> GetSession(double seq)
    {
        Dictionary<String, Dictionary<object, object>> session;
        // An unknown seq gives null rather than throwing.
        sessions.TryGetValue(seq, out session);
        return session;
    }

    /// <summary>
    /// Keeps the request's data under its id and gives it the next seq, which the reply echoes.
    /// </summary>
    public double CreateSession(Dictionary<object, object> o, String msg_id)
    {
        Dictionary<String, Dictionary<object, object>> session = new Dictionary<String, Dictionary<object, object>>();
        session[msg_id] = o;
        // Pre-increment means the first session gets seq 1 and seq 0 is never handed out. For
        // example, with last_seq = 4, the new session is stored and returned as 5.
        sessions[++last_seq] = session;
        return last_seq;
    }

    /// <summary>
    /// Sends an encoded message on the server connection; refused until its handshake is done.
    /// </summary>
    public void SendMsg(String msg_id, byte[] data)
    {
        IClt2Srv.msInst.conn.Send(data, 0, data.Length);
    }

    /// <summary>
    /// A received frame {t, d}: d goes to the handlers registered for t.
    /// </summary>
    public void OnRecvMsg(byte[] buf, int offset, int size)
    {
        // The frame is decoded as UTF-8 JSON; a frame without a string t makes the lookup or the
        // cast throw.
        JsonData msg = JsonMapper.ToObject(System.Text.Encoding.UTF8.GetString(buf, offset, size));
        Action<Dictionary<object, object>> h;
        if (handlers.TryGetValue((string)msg["t"], out h) && h != null)
        {
            // d passes through FromJson; if it is not a JSON object, the as-cast hands the handler
            // null.
            h(FromJson(msg["d"]) as Dictionary<object, object>);
        }
    }

    /// <summary>
    /// JSON objects become dictionaries, as the sent d was (lists in d are keyed 1..n).
    /// </summary>
    static object FromJson(JsonData j)
    {
        if (j == null)
        {
            return null;
        }
        // Objects become Dictionary<object, object> with string keys, converted recursively.
        if (j.IsObject)
        {
            Dictionary<object, object> t = new Dictionary<object, object>();
            foreach (string k in j.Keys)
            {
                t[k] = FromJson(j[k]);
            }
            return t;
        }
        if (j.IsString)
        {
            return (string)j;
        }
        if (j.IsBoolean)
        {
            return (bool)j;
        }
        // Numbers keep the type LitJson parsed them as: double, then long, then int. For example,
        // 2.5 comes back as a double and 3 as an int.
        return j.IsDouble ? (double)j : j.IsLong ? (long)j : (int)j;
    }

    /// <summary>
    /// Calls a(o) once, time seconds from now, through Timer; the callback is the id.
    /// </summary>
    public object SetTimer(double time, Action<object> a, object o)
    {
        // The delegate instance itself is returned as the id, which RemoveTimer passes back to
        // RmCallBack.
        GameTimerCallBack cb = () => a(o);
        Timer.msInst.CallBack(cb, (float)time);
        return cb;
    }

    public object LoadRes(String name, String cls = "GameObject")
    {
        if (msInst == null)
        {
            return null;
        }
        // Loading is delegated to Lua. A non-null result goes through g_unity_post_load before
        // being returned, and a null result is logged as an error.
        object obj = Call("g_unity_load_from_cs", name, cls);
        if (obj != null)
        {
            Call("g_unity_post_load", obj);
            return obj;
        }
        Debug.LogError("can not find " + name);
        return null;
    }
}
