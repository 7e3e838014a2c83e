/*
 * Reports the end of a PVE run. win, star, rate and cfgid are scalars in d. hero_list encodes
 * Hero.BattleHeroInfo elements as a dictionary keyed 1..n. cost is a nested dictionary that is
 * handed out to be filled in place. Every field lives in the one dictionary d, so the properties
 * work the same on a received dictionary as on one being built for sending.
 */
using System;
using System.Collections.Generic;
using Proto.Hero;

namespace Proto.PVE
{
    public class Request_PVEFinish : ProtoBase
    {
        public Request_PVEFinish()
        {
            t = Proto.MsgID.PVE.Request_PVEFinish;
        }

        public Request_PVEFinish(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Request_PVEFinish;
            d = _data;
        }

        public bool win
        {
            get
            {
                bool value = false;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("win", out _value);
                    // A missing win reads as false. A value that is present is unboxed and must be
                    // a bool, which is what the setter stores, or the cast throws.
                    value = _value == null ? false : (bool)_value;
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
                    d["win"] = value;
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
                    // An absent star reads as 0 through Convert.ToInt32(null).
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

        public int rate
        {
            get
            {
                int value = 0;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("rate", out _value);
                    // rate is read the same way. A long or double placed in d by a decoder is
                    // narrowed by Convert.ToInt32, which throws OverflowException when the value
                    // is outside the int range.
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
                    d["rate"] = value;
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
        /// <summary>
        /// Cache for hero_list, reused across reads so the BattleHeroInfo objects keep their
        /// identity while the encoded count stays the same.
        /// </summary>
        private List<Hero.BattleHeroInfo> _hero_list = null;

        public List<Hero.BattleHeroInfo> hero_list
        {
            get
            {
                if (_hero_list == null)
                {
                    _hero_list = new List<Hero.BattleHeroInfo>();
                }
                if (d != null)
                {
                    object _list;
                    d.TryGetValue("hero_list", out _list);

                    if (_list != null)
                    {
                        Dictionary<object, object> dict = _list as Dictionary<object, object>;
                        // When the counts differ, the list is cleared and rebuilt by inserting
                        // each value at key-1. The keys must arrive as 1, 2, 3 in order so each
                        // Insert index stays within the list.
                        if (_hero_list.Count != dict.Count)
                        {
                            _hero_list.Clear();
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                Hero.BattleHeroInfo element = new Hero.BattleHeroInfo();
                                element.d = kv.Value as Dictionary<object, object>;
                                _hero_list.Insert(Convert.ToInt32(kv.Key) - 1, element);
                            }
                        }
                        else
                        {
                            // With equal counts the objects are kept, and each is pointed at its
                            // new sub-dictionary at index key-1.
                            foreach (KeyValuePair<object, object> kv in dict)
                            {
                                int i = Convert.ToInt32(kv.Key) - 1;
                                if (_hero_list[i] == null)
                                {
                                    _hero_list[i] = new Hero.BattleHeroInfo();
                                }
                                _hero_list[i].d = kv.Value as Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        // With nothing encoded, the cached list is returned unchanged.
                        return _hero_list;
                    }

                }
                return _hero_list;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    // null writes a null value. An empty list writes nothing, so an earlier
                    // hero_list stays in d.
                    if (value == null)
                    {
                        d["hero_list"] = null;
                    }
                    else if (value.Count > 0)
                    {
                        // Two heroes become {1:h0.d, 2:h1.d}. The dictionaries are shared with the
                        // elements, not copied.
                        Dictionary<object, object> vList = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; ++i)
                        {
                            vList[i + 1] = value[i].d; ;
                        }
                        d["hero_list"] = vList;
                    }
                }
            }
        }

        /// <summary>
        /// cost has no setter, so callers fill the returned dictionary directly.
        /// </summary>
        public Dictionary<object, object> cost
        {
            get
            {
                Dictionary<object, object> value = null;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("cost", out _value);

                    if (_value != null)
                    {
                        // A value that is not a dictionary gives null through as.
                        value = _value as Dictionary<object, object>;
                    }
                    else
                    {
                        // When cost is missing, an empty dictionary is created and added to d, so
                        // entries the caller adds become part of the message. When d itself is
                        // null, the getter returns null instead.
                        value = new Dictionary<object, object>();
                        d.Add("cost", value);
                    }
                }
                return value;
            }
        }
    }

}
