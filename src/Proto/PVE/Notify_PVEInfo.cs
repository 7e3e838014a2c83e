/*
 * Carries a list of PVE entries, each a nested PVEInfo holding cfgid, star and state, all inside
 * one dictionary d. The list is encoded in d as a dictionary keyed 1..n whose values are each
 * element's own dictionary. pveinfo_list decodes that encoding into a cached List and writes a
 * List back into it. The elements share their sub-dictionaries with d, so changing an element's
 * fields changes the message itself.
 */
using System;
using System.Collections.Generic;

namespace Proto.PVE
{
    public class Notify_PVEInfo : ProtoBase
    {
        public Notify_PVEInfo()
        {
            t = Proto.MsgID.PVE.Notify_PVEInfo;
        }

        public Notify_PVEInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Notify_PVEInfo;
            d = _data;
        }

        /// <summary>
        /// Entry type backed by its own dictionary. Its t is a dotted tag string naming the nested
        /// type rather than a message id.
        /// </summary>
        public class PVEInfo : ProtoBase
        {
            public PVEInfo()
            {
                t = "PVE.Notify_PVEInfo.PVEInfo";
            }

            public PVEInfo(Dictionary<object, object> _data)
            {
                t = "PVE.Notify_PVEInfo.PVEInfo";
                d = _data;
            }

            public int cfgid
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("cfgid", out _value);
                        // Convert.ToInt32(null) is 0, so a missing cfgid reads as 0, and so does a
                        // missing star.
                        value = Convert.ToInt32(_value);
                    }
                    return value;
                }
                set
                {
                    if (d == null)
                    {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null)
                    {
                        d["cfgid"] = value;
                    }
                }
            }

            public int star
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("star", out _value);
                        value = Convert.ToInt32(_value);
                    }
                    return value;
                }
                set
                {
                    if (d == null)
                    {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null)
                    {
                        d["star"] = value;
                    }
                }
            }

            public State state
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("state", out _value);
                        value = Convert.ToInt32(_value);
                    }

                    // state is kept as an int in d and cast back here, so a missing state reads as
                    // the enum's 0 value.
                    return (State)value;
                }
                set
                {
                    if (d == null)
                    {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null)
                    {
                        d["state"] = Convert.ToInt32(value);
                    }
                }
            }
        }

        /// <summary>
        /// Cache for pveinfo_list, kept across reads so the element objects keep their identity
        /// while the count stays the same.
        /// </summary>
        private List<PVEInfo> _pveinfo_list = null;

        public List<Notify_PVEInfo.PVEInfo> pveinfo_list
        {
            get
            {
                if (_pveinfo_list == null)
                {
                    _pveinfo_list = new List<Notify_PVEInfo.PVEInfo>();
                }
                if (d != null)
                {
                    object _list;
                    d.TryGetValue("pveinfo_list", out _list);

                    if (_list != null)
                    {
                        Dictionary<object, object> dict = _list as Dictionary<object, object>;
                        // When the cached count differs from the encoded count, the list is
                        // rebuilt. Each element is inserted at key-1, so the keys must be 1..n and
                        // arrive in ascending order for every Insert index to be at most Count.
                        // For example, {1:a, 2:b} gives Insert(0,a) and then Insert(1,b).
                        if (_pveinfo_list.Count != dict.Count)
                        {
                            _pveinfo_list.Clear();
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                PVEInfo element = new PVEInfo();
                                element.d = kv.Value as Dictionary<object, object>;
                                _pveinfo_list.Insert(Convert.ToInt32(kv.Key) - 1, element);
                            }
                        }
                        else
                        {
                            // With equal counts the existing objects are kept and only pointed at
                            // the new sub-dictionaries, so references a caller already holds show
                            // the fresh data.
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                int i = Convert.ToInt32(kv.Key) - 1;
                                if (_pveinfo_list[i] == null)
                                {
                                    _pveinfo_list[i] = new PVEInfo();
                                }
                                _pveinfo_list[i].d = kv.Value as Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        // With no list under the key, the cache is returned as it stands and may
                        // still hold elements from an earlier read.
                        return _pveinfo_list;
                    }

                }
                return _pveinfo_list;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    // null stores a null value. An empty list matches neither branch, so any list
                    // already encoded in d stays in place.
                    if (value == null)
                    {
                        d["pveinfo_list"] = null;
                    }
                    else if (value.Count > 0)
                    {
                        // Builds 1-based keys, so three elements become {1:d0, 2:d1, 3:d2}. Each
                        // element's dictionary is held by reference. The cache is not updated
                        // here; the next get reconciles it.
                        Dictionary<object, object> vList = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; ++i)
                        {
                            vList[i + 1] = value[i].d; ;
                        }
                        d["pveinfo_list"] = vList;
                    }
                }
            }
        }
    }

}
