/*
 * Gives typed access to hero message fields stored under string keys in d, and each class assigns
 * its Proto.MsgID.Hero entry to t in both constructors. Scalar getters convert the stored entry on
 * every call, so a missing key reads as 0, string.Empty or the ErrorCode member whose value is 0.
 * Both list properties store a list as a dictionary keyed from 1 and turn it back into a
 * zero-based List<int> on the first read. Request_HeroInfo has nothing beyond its Proto.MsgID
 * value.
 */
using System;
using System.Collections.Generic;

namespace Proto.Hero
{
    public class Response_HeroRecruit : ProtoBase
    {
        public Response_HeroRecruit()
        {
            t = Proto.MsgID.Hero.Response_HeroRecruit;
        }

        /// <summary>
        /// The getters below take their values from the dictionary assigned here. With null they
        /// return defaults until a setter creates a new dictionary.
        /// </summary>
        public Response_HeroRecruit(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Hero.Response_HeroRecruit;
            d = _data;
        }

	/// <summary>
	/// 召唤出的英雄 List<int>
	/// </summary>
	private List<int> _hero_cfgid_list;
        public List<int> hero_cfgid_list
        {
            get {
                // The list is built only on the first read. Later reads return that same list
                // object without looking at d again.
                if (_hero_cfgid_list == null) {
                    _hero_cfgid_list = new List<int>();
                } else {
                    return _hero_cfgid_list;
                }
                if (d != null) {
                    object v;
                    // TryGetValue leaves v null when the key is absent, and the as-cast gives null
                    // for any value that isn't a dictionary. Either case returns the empty list.
                    d.TryGetValue("hero_cfgid_list", out v);
                    Dictionary<object, object> subList = v as Dictionary<object, object>;
                    if (subList != null) {
                        foreach (KeyValuePair<object, object> item in subList) {
                            // Stored keys start at 1, so key k goes to index k-1. Insert needs
                            // that index to be no more than the entries already inserted, so keys
                            // must come out as 1, 2, 3 in turn. For {1:1001, 2:1002} this runs
                            // Insert(0,1001) then Insert(1,1002), giving [1001, 1002].
                            _hero_cfgid_list.Insert(Convert.ToInt32(item.Key)-1, Convert.ToInt32(item.Value));
                        }
                    }
                }
                return _hero_cfgid_list;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                Dictionary<object, object> newValue = null;
                // Builds the 1-based layout the getter reads, so [1001, 1002] becomes {1:1001,
                // 2:1002}. An empty list builds nothing, and the check below then leaves any
                // earlier hero_cfgid_list entry in d as it was.
                if (value.Count > 0) {
                    newValue = new Dictionary<object, object>();
                    for (int i = 0;i < value.Count; i++) {
                        newValue[i + 1] = value[i];
                    }
                }
                if (d != null && newValue != null) {
                    d["hero_cfgid_list"] = newValue;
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
                    // Convert.ToInt32 turns a missing or null entry into 0. A stored value that
                    // can't be converted to a number makes it throw.
                    value = Convert.ToInt32(v);
                }
                return (Proto.Common.ErrorCode)value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    // Stores the enum's underlying int, which the getter converts back.
                    d["code"] = Convert.ToInt32(value);
                }
            }
        }

	/// <summary>
	/// 召唤出的英雄的ID List<int>
	/// </summary>
	private List<int> _hero_id_list;
        public List<int> hero_id_list
        {
            get {
                // Uses the same one-time build and 1-based layout as hero_cfgid_list, but reads
                // the hero_id_list key. The two lists are filled separately, and nothing here
                // keeps them the same length.
                if (_hero_id_list == null) {
                    _hero_id_list = new List<int>();
                } else {
                    return _hero_id_list;
                }
                if (d != null) {
                    object v;
                    d.TryGetValue("hero_id_list", out v);
                    Dictionary<object, object> subList = v as Dictionary<object, object>;
                    if (subList != null) {
                        foreach (KeyValuePair<object, object> item in subList) {
                            _hero_id_list.Insert(Convert.ToInt32(item.Key)-1, Convert.ToInt32(item.Value));
                        }
                    }
                }
                return _hero_id_list;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                Dictionary<object, object> newValue = null;
                if (value.Count > 0) {
                    newValue = new Dictionary<object, object>();
                    for (int i = 0;i < value.Count; i++) {
                        newValue[i + 1] = value[i];
                    }
                }
                if (d != null && newValue != null) {
                    d["hero_id_list"] = newValue;
                }
            }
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
                    // The cast accepts only a string or null. Null, which includes a missing key,
                    // becomes string.Empty below, so this getter never returns null.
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
    }
}

namespace Proto.Hero
{
    /// <summary>
    /// Has only the Proto.MsgID value in t. The dictionary constructor keeps its argument in d but
    /// no key is ever read from it.
    /// </summary>
    public class Request_HeroInfo : ProtoBase
    {
        public Request_HeroInfo()
        {
            t = Proto.MsgID.Hero.Request_HeroInfo;
        }

        public Request_HeroInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Hero.Request_HeroInfo;
            d = _data;
        }
    }
}

namespace Proto.Hero
{
    /// <summary>
    /// Its desc and code behave exactly as in Response_HeroRecruit, with the same empty-string and
    /// zero defaults.
    /// </summary>
    public class Response_ReplaceSkill : ProtoBase
    {
        public Response_ReplaceSkill()
        {
            t = Proto.MsgID.Hero.Response_ReplaceSkill;
        }

        public Response_ReplaceSkill(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Hero.Response_ReplaceSkill;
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
                    d["code"] = Convert.ToInt32(value);
                }
            }
        }
    }
}

namespace Proto.Hero
{
    /// <summary>
    /// Holds the same desc and code pair as Response_ReplaceSkill. The two differ only in the
    /// Proto.MsgID entry assigned to t.
    /// </summary>
    public class Response_HeroInfo : ProtoBase
    {
        public Response_HeroInfo()
        {
            t = Proto.MsgID.Hero.Response_HeroInfo;
        }

        public Response_HeroInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Hero.Response_HeroInfo;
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
                    d["code"] = Convert.ToInt32(value);
                }
            }
        }
    }
}
