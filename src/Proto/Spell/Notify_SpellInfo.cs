/*
 * Delivers spell state as a target and three lists, all stored in one dictionary d. Each list is
 * encoded in d as a dictionary keyed 1..n whose values are the dictionaries of nested entries:
 * SpellBaseInfo with cfgid and level, SpellInfo with cfgid, num and level, and SpellInSpellFactory
 * with level, build_id, time_pass, cfgid, idx and ts. Each list getter turns its encoding into a
 * cached List of wrappers that share the sub-dictionaries. Each setter writes a List back as a new
 * 1-based dictionary, and the cache and d are reconciled only on the next get.
 */
using System;
using System.Collections.Generic;

namespace Proto.Spell
{
    public class Notify_SpellInfo : ProtoBase
    {
        public Notify_SpellInfo()
        {
            t = Proto.MsgID.Spell.Notify_SpellInfo;
        }

        /// <summary>
        /// The received dictionary is wrapped as is. The lists are decoded on their first read, not
        /// here.
        /// </summary>
        public Notify_SpellInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Spell.Notify_SpellInfo;
            d = _data;
        }

        /// <summary>
        /// Entry type with its own dictionary d. Its t is a dotted tag string naming the nested
        /// type, not a message id.
        /// </summary>
        public class SpellInSpellFactory : ProtoBase
        {
            public SpellInSpellFactory()
            {
                t = "Spell.Notify_SpellInfo.SpellInSpellFactory";
            }

            /// <summary>
            /// Builds an entry around a dictionary that already exists. The list getters use the
            /// parameterless form and then assign d instead.
            /// </summary>
            public SpellInSpellFactory(Dictionary<object, object> _data)
            {
                t = "Spell.Notify_SpellInfo.SpellInSpellFactory";
                d = _data;
            }

            public int level
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("level", out _value);
                        // An absent level reads as 0, because Convert.ToInt32 maps null to 0.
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
                        d["level"] = value;
                    }
                }
            }

            public int build_id
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("build_id", out _value);
                        // build_id is stored and read as a plain int, and is 0 when absent.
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
                        d["build_id"] = value;
                    }
                }
            }

            public int time_pass
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("time_pass", out _value);
                        // time_pass is another int field. Its key must match "time_pass" exactly,
                        // since the lookup is by string key.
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
                        d["time_pass"] = value;
                    }
                }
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
                        // cfgid is read under the key "cfgid" in this entry's own dictionary,
                        // separate from the cfgid of other entry types.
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

            public int idx
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("idx", out _value);
                        // idx is stored as given. This class does not check or adjust its range.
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
                        d["idx"] = value;
                    }
                }
            }

            public int ts
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("ts", out _value);
                        // ts is a plain int. A stored long outside the int range makes
                        // Convert.ToInt32 throw OverflowException.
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
                        d["ts"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Entry type for spell_base_info_list, holding cfgid and level in its own dictionary under
        /// the tag "Spell.Notify_SpellInfo.SpellBaseInfo".
        /// </summary>
        public class SpellBaseInfo : ProtoBase
        {
            public SpellBaseInfo()
            {
                t = "Spell.Notify_SpellInfo.SpellBaseInfo";
            }

            public SpellBaseInfo(Dictionary<object, object> _data)
            {
                t = "Spell.Notify_SpellInfo.SpellBaseInfo";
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
                        // A null d or a missing key reads as 0.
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

            public int level
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("level", out _value);
                        // level is stored in this entry's dictionary, which is the same object
                        // held inside the encoded list in the outer d.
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
                        d["level"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Entry type for spell_info_list, holding cfgid, num and level in its own dictionary.
        /// </summary>
        public class SpellInfo : ProtoBase
        {
            public SpellInfo()
            {
                t = "Spell.Notify_SpellInfo.SpellInfo";
            }

            public SpellInfo(Dictionary<object, object> _data)
            {
                t = "Spell.Notify_SpellInfo.SpellInfo";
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
                        // cfgid reads as 0 when the entry's dictionary lacks it or is null.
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

            public int num
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("num", out _value);
                        // num is an int and reads as 0 when absent. Any numeric type a decoder
                        // stored is narrowed by Convert.ToInt32.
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
                        d["num"] = value;
                    }
                }
            }

            public int level
            {
                get
                {
                    int value = 0;
                    if (d != null)
                    {
                        object _value;
                        d.TryGetValue("level", out _value);
                        // level follows the same default-to-0 rule as the other int fields.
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
                        d["level"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Cache for spell_base_info_list. It is reused by the getter so the element objects
        /// persist while the count does not change.
        /// </summary>
        private List<SpellBaseInfo> _spell_base_info_list = null;

        public Proto.Common.Target target
        {
            get
            {
                int value = 0;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("target", out _value);
                    value = Convert.ToInt32(_value);
                }

                // target is stored as an int by the setter and cast back to the enum here, so an
                // absent target reads as the enum's 0 value.
                return (Proto.Common.Target)value;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    d["target"] = Convert.ToInt32(value);
                }
            }
        }
        public List<Notify_SpellInfo.SpellBaseInfo> spell_base_info_list
        {
            get
            {
                if (_spell_base_info_list == null)
                {
                    _spell_base_info_list = new List<Notify_SpellInfo.SpellBaseInfo>();
                }
                if (d != null)
                {
                    object _list;
                    d.TryGetValue("spell_base_info_list", out _list);

                    if (_list != null)
                    {
                        Dictionary<object, object> dict = _list as Dictionary<object, object>;
                        // Rebuild when the counts differ. Each value goes in at key-1, so the keys
                        // must be 1..n in ascending order; for example, {1:a, 2:b, 3:c} inserts at
                        // 0, 1 and 2.
                        if (_spell_base_info_list.Count != dict.Count)
                        {
                            _spell_base_info_list.Clear();
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                SpellBaseInfo element = new SpellBaseInfo();
                                element.d = kv.Value as Dictionary<object, object>;
                                _spell_base_info_list.Insert(Convert.ToInt32(kv.Key) - 1, element);
                            }
                        }
                        else
                        {
                            // Same count: each cached object is kept, and its d is pointed at the
                            // sub-dictionary for key i+1, so references callers hold see the new
                            // values.
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                int i = Convert.ToInt32(kv.Key) - 1;
                                if (_spell_base_info_list[i] == null)
                                {
                                    _spell_base_info_list[i] = new SpellBaseInfo();
                                }
                                _spell_base_info_list[i].d = kv.Value as Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        // No encoded list: the cache is returned untouched and may hold elements
                        // from an earlier read.
                        return _spell_base_info_list;
                    }

                }
                return _spell_base_info_list;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    if (value == null)
                    {
                        // null stores a null value under the key.
                        d["spell_base_info_list"] = null;
                    }
                    else
                    {
                        // Unlike the PVE lists, an empty list is written as an empty dictionary,
                        // so the next read leaves the cached list empty. Two elements become
                        // {1:e0.d, 2:e1.d}, shared by reference.
                        Dictionary<object, object> vList = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; ++i)
                        {
                            vList[i + 1] = value[i].d; ;
                        }
                        d["spell_base_info_list"] = vList;
                    }
                }
            }
        }
        /// <summary>
        /// Cache for spell_in_spellfactory_list, handled by the same rebuild-or-rebind logic as the
        /// other lists.
        /// </summary>
        private List<SpellInSpellFactory> _spell_in_spellfactory_list = null;

        public List<Notify_SpellInfo.SpellInSpellFactory> spell_in_spellfactory_list
        {
            get
            {
                if (_spell_in_spellfactory_list == null)
                {
                    _spell_in_spellfactory_list = new List<Notify_SpellInfo.SpellInSpellFactory>();
                }
                if (d != null)
                {
                    object _list;
                    d.TryGetValue("spell_in_spellfactory_list", out _list);

                    if (_list != null)
                    {
                        Dictionary<object, object> dict = _list as Dictionary<object, object>;
                        // Counts differ: the list is cleared and rebuilt. Keys must come as 1, 2,
                        // 3 in order, because Insert at key-1 needs an index no greater than the
                        // current Count.
                        if (_spell_in_spellfactory_list.Count != dict.Count)
                        {
                            _spell_in_spellfactory_list.Clear();
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                SpellInSpellFactory element = new SpellInSpellFactory();
                                element.d = kv.Value as Dictionary<object, object>;
                                _spell_in_spellfactory_list.Insert(Convert.ToInt32(kv.Key) - 1, element);
                            }
                        }
                        else
                        {
                            // Counts match: the existing SpellInSpellFactory objects are kept and
                            // only their d is replaced.
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                int i = Convert.ToInt32(kv.Key) - 1;
                                if (_spell_in_spellfactory_list[i] == null)
                                {
                                    _spell_in_spellfactory_list[i] = new SpellInSpellFactory();
                                }
                                _spell_in_spellfactory_list[i].d = kv.Value as Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        // The cached list is returned as is when the key holds nothing.
                        return _spell_in_spellfactory_list;
                    }

                }
                return _spell_in_spellfactory_list;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    if (value == null)
                    {
                        d["spell_in_spellfactory_list"] = null;
                    }
                    else
                    {
                        // Writes a new dictionary keyed from 1 and replaces any earlier one. The
                        // cache is not changed until the next get.
                        Dictionary<object, object> vList = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; ++i)
                        {
                            vList[i + 1] = value[i].d; ;
                        }
                        d["spell_in_spellfactory_list"] = vList;
                    }
                }
            }
        }
        /// <summary>
        /// Cache for spell_info_list, kept so the SpellInfo objects keep their identity across
        /// reads with an unchanged count.
        /// </summary>
        private List<SpellInfo> _spell_info_list = null;

        public List<Notify_SpellInfo.SpellInfo> spell_info_list
        {
            get
            {
                if (_spell_info_list == null)
                {
                    _spell_info_list = new List<Notify_SpellInfo.SpellInfo>();
                }
                if (d != null)
                {
                    object _list;
                    d.TryGetValue("spell_info_list", out _list);

                    if (_list != null)
                    {
                        Dictionary<object, object> dict = _list as Dictionary<object, object>;
                        // On a count change, each element is inserted at key-1, which needs the
                        // keys to be 1..n and in ascending order.
                        if (_spell_info_list.Count != dict.Count)
                        {
                            _spell_info_list.Clear();
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                SpellInfo element = new SpellInfo();
                                element.d = kv.Value as Dictionary<object, object>;
                                _spell_info_list.Insert(Convert.ToInt32(kv.Key) - 1, element);
                            }
                        }
                        else
                        {
                            // Equal counts: the objects are rebound to the sub-dictionaries
                            // received under the same keys.
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                int i = Convert.ToInt32(kv.Key) - 1;
                                if (_spell_info_list[i] == null)
                                {
                                    _spell_info_list[i] = new SpellInfo();
                                }
                                _spell_info_list[i].d = kv.Value as Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        // No encoded list: the earlier cache contents come back unchanged.
                        return _spell_info_list;
                    }

                }
                return _spell_info_list;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    if (value == null)
                    {
                        d["spell_info_list"] = null;
                    }
                    else
                    {
                        // An empty list is stored as an empty dictionary, and three elements
                        // become {1:s0.d, 2:s1.d, 3:s2.d}.
                        Dictionary<object, object> vList = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; ++i)
                        {
                            vList[i + 1] = value[i].d; ;
                        }
                        d["spell_info_list"] = vList;
                    }
                }
            }
        }
    }

}
