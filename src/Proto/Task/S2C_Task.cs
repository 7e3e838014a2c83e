/*
 * Gives typed access to task messages: two requests, two responses carrying desc and code, a
 * single-task notification, and a list notification that nests Notify_Task objects. Each class
 * assigns its Proto.MsgID.Task entry to t in both constructors, and property reads convert the
 * stored entry on every call, falling back to 0, false or string.Empty. task_list stores tasks as
 * a dictionary keyed from 1 whose values are each task's d, and every read syncs a cached
 * List<Notify_Task> against it.
 */
using System;
using System.Collections.Generic;

namespace Proto.Task
{
    /// <summary>
    /// Has no properties; its constructors only assign the Proto.MsgID value to t.
    /// </summary>
    public class Request_TaskList : ProtoBase
    {
        public Request_TaskList()
        {
            t = Proto.MsgID.Task.Request_TaskList;
        }

        public Request_TaskList(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Task.Request_TaskList;
            d = _data;
        }
    }
}

namespace Proto.Task
{
    /// <summary>
    /// Serves both as a standalone message and as the element type of Notify_TaskList.task_list. An
    /// element built by that getter still gets the Notify_Task entry in t from this parameterless
    /// constructor.
    /// </summary>
    public class Notify_Task : ProtoBase
    {
        public Notify_Task()
        {
            t = Proto.MsgID.Task.Notify_Task;
        }

        public Notify_Task(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Task.Notify_Task;
            d = _data;
        }

	/// <summary>
	/// cfgid
	/// </summary>
	public int cfgid
        {
            get {
                int value = 0;
                if (d != null) {
                    object v;
                    d.TryGetValue("cfgid", out v);
                    value = Convert.ToInt32(v);
                }
                return value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    d["cfgid"] = value;
                }
            }
        }


	/// <summary>
	/// is_finish
	/// </summary>
	public bool is_finish
        {
            get {
                bool value = false;
                if (d != null) {
                    object v;
                    d.TryGetValue("is_finish", out v);
                    // A null or missing entry reads as false. Any other entry must be a boxed
                    // bool, because the direct cast does no conversion, so a stored 0 or 1 throws
                    // InvalidCastException.
                    value = v == null ? false : (bool)v;
                }
                return value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    // Stores a boxed bool, the exact type the getter's cast expects.
                    d["is_finish"] = value;
                }
            }
        }
    }
}

namespace Proto.Task
{
    /// <summary>
    /// Reply carrying desc and code, read with the same defaults as the hero responses:
    /// string.Empty and the ErrorCode member with value 0.
    /// </summary>
    public class Response_TaskReward : ProtoBase
    {
        public Response_TaskReward()
        {
            t = Proto.MsgID.Task.Response_TaskReward;
        }

        public Response_TaskReward(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Task.Response_TaskReward;
            d = _data;
        }

	/// <summary>
	/// 描述
	/// </summary>
	public string desc
        {
            get {
                string s = null;
                if (d != null) {
                    object v;
                    d.TryGetValue("desc", out v);
                    // This cast accepts only a string or null, and null becomes string.Empty
                    // below.
                    s = (string)v;
                }
                if (s == null) {
                    s = string.Empty;
                }
                return s;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    d["desc"] = value;
                }
            }
        }


	/// <summary>
	/// ErrorCode 参考enum ErrorCode 
	/// </summary>
        public Proto.Common.ErrorCode code
        {
            get {
                int value = 0;
                if (d != null) {
                    object v;
                    d.TryGetValue("code", out v);
                    // Convert.ToInt32 turns null into 0 and converts other numeric types. The
                    // result is cast to ErrorCode whether or not a member has that value.
                    value = Convert.ToInt32(v);
                }
                return (Proto.Common.ErrorCode)value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    d["code"] = Convert.ToInt32(value);
                }
            }
        }
    }
}

namespace Proto.Task
{
    /// <summary>
    /// Carries a single cfgid, which reads 0 until it is written.
    /// </summary>
    public class Request_TaskReward : ProtoBase
    {
        public Request_TaskReward()
        {
            t = Proto.MsgID.Task.Request_TaskReward;
        }

        public Request_TaskReward(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Task.Request_TaskReward;
            d = _data;
        }

	/// <summary>
	/// cfgid
	/// </summary>
	public int cfgid
        {
            get {
                int value = 0;
                if (d != null) {
                    object v;
                    d.TryGetValue("cfgid", out v);
                    value = Convert.ToInt32(v);
                }
                return value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    d["cfgid"] = value;
                }
            }
        }
    }
}

namespace Proto.Task
{
    public class Notify_TaskList : ProtoBase
    {
        public Notify_TaskList()
        {
            t = Proto.MsgID.Task.Notify_TaskList;
        }

        public Notify_TaskList(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Task.Notify_TaskList;
            d = _data;
        }

	/// <summary>
	/// Notify_Task List<Notify_Task>
	/// </summary>
	private List<Notify_Task> _task_list;
        public List<Notify_Task> task_list
        {
            get {
                if (_task_list == null) {
                    _task_list = new List<Notify_Task>();
                }
                if (d != null) {
                    object v;
                    d.TryGetValue("task_list", out v);
                    if (v != null) {
                        Dictionary<object, object> subList = v as Dictionary<object, object>;
                        // Rebuilding happens only when the counts differ. New Notify_Task wrappers
                        // are inserted at key-1, so {1:a, 2:b} gives [Task(a), Task(b)]. When the
                        // counts match, the existing wrappers are re-pointed instead, and an
                        // element a caller already holds shows the new cfgid and is_finish.
                        if (_task_list.Count != subList.Count) {
                            _task_list.Clear();
                            foreach (KeyValuePair<object, object> item in subList) {
                                Notify_Task newParam = new Notify_Task();
                                newParam.d = item.Value as Dictionary<object, object>;
                                _task_list.Insert(Convert.ToInt32(item.Key)-1, newParam);
                            }
                        } else {
                            foreach (KeyValuePair<object, object> item in subList) {
                                int itemKey = Convert.ToInt32(item.Key)-1;
                                if (_task_list[itemKey] == null) {
                                    _task_list[itemKey] = new Notify_Task();
                                }
                                _task_list[itemKey].d = item.Value as Dictionary<object, object>;
                            }
                        }
                    } else {
                        // A missing or null task_list entry returns the list from the previous
                        // read untouched.
                        return _task_list;
                    }
                }
                return _task_list;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    if (value == null) {
                        d["task_list"] = null;
                    } else {
                        // An empty list writes nothing, so the previous entry stays. Assigning
                        // null writes a null entry, after which the getter returns its cached list
                        // without changes.
                        if (value.Count > 0) {
                            Dictionary<object, object> newValue = new Dictionary<object, object>();
                            for (int i = 0;i < value.Count; i++) {
                                // Each task contributes its d under key i+1, so [t0, t1] becomes
                                // {1: t0.d, 2: t1.d}, the shape the getter reads.
                                newValue[i + 1] = value[i].d;
                            }
                            d["task_list"] = newValue;
                        }
                    }
                }
            }
        }
    }
}

namespace Proto.Task
{
    /// <summary>
    /// Holds only desc and code, the same pair as Response_TaskReward, and has no task list
    /// property.
    /// </summary>
    public class Response_TaskList : ProtoBase
    {
        public Response_TaskList()
        {
            t = Proto.MsgID.Task.Response_TaskList;
        }

        public Response_TaskList(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Task.Response_TaskList;
            d = _data;
        }

	/// <summary>
	/// 描述
	/// </summary>
	public string desc
        {
            get {
                string s = null;
                if (d != null) {
                    object v;
                    d.TryGetValue("desc", out v);
                    s = (string)v;
                }
                if (s == null) {
                    s = string.Empty;
                }
                return s;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    d["desc"] = value;
                }
            }
        }


	/// <summary>
	/// ErrorCode 参考enum ErrorCode 
	/// </summary>
        public Proto.Common.ErrorCode code
        {
            get {
                int value = 0;
                if (d != null) {
                    object v;
                    d.TryGetValue("code", out v);
                    value = Convert.ToInt32(v);
                }
                return (Proto.Common.ErrorCode)value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    // Writes the enum's underlying int so the value round-trips through the
                    // getter's Convert.ToInt32.
                    d["code"] = Convert.ToInt32(value);
                }
            }
        }
    }
}
