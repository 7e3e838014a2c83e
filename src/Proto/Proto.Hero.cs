/*
 * Wraps each hero message as a view over a loosely typed dictionary d, and both constructors set t
 * to the matching MsgID.Hero value. Every property reads its value by string key from d,
 * converting with System.Convert or a cast. It falls back to 0, false or an empty string when d or
 * the key is missing, and every setter creates d on first write before storing. List fields live
 * in d as nested dictionaries keyed 1 to n, which getters turn into zero-based lists and setters
 * build from lists. Notify_HeroInfoList hands out Notify_HeroInfo objects whose d points at the
 * nested per-hero dictionaries, so one decoded payload is read through several wrappers at once.
 */
namespace Proto {
namespace Hero {
/// <summary>
/// Carries a single id; with the parameterless constructor d stays null until id is set, and
/// reading id before that gives 0.
/// </summary>
public class Request_RefreshSkill : ProtoBase
{
    /// <summary>
    /// Leaves d unset, so the message starts empty and the first setter call creates the
    /// dictionary.
    /// </summary>
    public Request_RefreshSkill()
    {
        t = MsgID.Hero.Request_RefreshSkill;
    }
    /// <summary>
    /// Keeps a reference to _data, not a copy, so setters here write into the caller's dictionary
    /// and the caller's later changes show through the getters. Passing null behaves like the
    /// parameterless constructor.
    /// </summary>
    public Request_RefreshSkill(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Request_RefreshSkill;
        d = _data;
    }

    public int id
    {
        get
        {
            int ret = 0;
            // With no dictionary the getter returns 0 instead of failing.
            if (d != null)
            {
                object ret_obj;
                // TryGetValue leaves ret_obj null when the key is absent, and
                // Convert.ToInt32(null) yields 0, so a missing key also reads as 0.
                d.TryGetValue("id", out ret_obj);
                // Numbers decoded as other types are converted here. A double such as 2.5 rounds
                // to the nearest even integer, 2, and a value outside the int range throws
                // OverflowException. A string of digits is parsed, while other text throws
                // FormatException.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            // Creates d lazily so a message can be filled field by field after the parameterless
            // constructor.
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // The indexer adds the key or overwrites an existing one, storing the int boxed as
            // object.
            if (d != null) { d["id"] = value; }
        }
    }

}

/// <summary>
/// Reply carrying a desc text and a code; when the dictionary lacks them they read as an empty
/// string and as the ErrorCode whose numeric value is 0.
/// </summary>
public class Response_DianJiang : ProtoBase
{
    public Response_DianJiang()
    {
        t = MsgID.Hero.Response_DianJiang;
    }
    public Response_DianJiang(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Response_DianJiang;
        d = _data;
    }

    public string desc
    {
        get
        {
            string ret = null;
            // A null d skips the lookup and falls through to the empty-string return below.
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("desc", out ret_obj);
                // The direct cast accepts only a string or null; any other stored type throws
                // InvalidCastException.
                ret = (string)(ret_obj);
            }
            // A missing key and a stored null both read as string.Empty, so callers never get null
            // from this getter.
            return ret ?? string.Empty;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // Null may be stored; the getter still reports it as an empty string.
            if (d != null) { d["desc"] = value; }
        }
    }

    public Common.ErrorCode code
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("code", out ret_obj);
                // The code is read as a plain integer and cast to the enum afterwards, so a number
                // with no named ErrorCode member still comes through as that numeric enum value.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return (Common.ErrorCode)ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // Storing the enum as an int keeps d holding the same kind of value the getter
            // converts back, and matches what a decoded reply holds.
            if (d != null) { d["code"] = System.Convert.ToInt32(value); }
        }
    }
}

/// <summary>
/// Flat record of one hero's values, each under its own string key in d. When it comes from
/// Notify_HeroInfoList, d is the nested per-hero dictionary of that list message, so setters here
/// also edit the list's payload.
/// </summary>
public class Notify_HeroInfo : ProtoBase
{
    public Notify_HeroInfo()
    {
        t = MsgID.Hero.Notify_HeroInfo;
    }
    public Notify_HeroInfo(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Notify_HeroInfo;
        // Wrappers created by Notify_HeroInfoList use the parameterless constructor and have d
        // assigned afterwards, which has the same effect as this constructor.
        d = _data;
    }

    public int BaseMp
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("BaseMp", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["BaseMp"] = value; }
        }
    }

    /// <summary>
    /// Uses the same build_id key name as Request_DianJiang and, like every int field here, reads 0
    /// when absent.
    /// </summary>
    public int build_id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("build_id", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["build_id"] = value; }
        }
    }

    public float Sb
    {
        get
        {
            float ret = 0f;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Sb", out ret_obj);
                // Float fields go through Convert.ToSingle, so an integer 3 reads as 3f, a double
                // is narrowed to float precision, and a missing key reads as 0f.
                ret = System.Convert.ToSingle(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // Stores a boxed float, so code reading d directly sees a float rather than a double.
            if (d != null) { d["Sb"] = value; }
        }
    }

    public float Df
    {
        get
        {
            float ret = 0f;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Df", out ret_obj);
                ret = System.Convert.ToSingle(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Df"] = value; }
        }
    }

    public int damage_free
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("damage_free", out ret_obj);
                // Same read path as the other int fields: a missing key gives 0 and a non-integral
                // number is rounded by Convert.ToInt32.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["damage_free"] = value; }
        }
    }

    public int BaseAd
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("BaseAd", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["BaseAd"] = value; }
        }
    }

    public int crit_damage
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("crit_damage", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["crit_damage"] = value; }
        }
    }

    public int Bpt
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Bpt", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Bpt"] = value; }
        }
    }

    public int rp
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("rp", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["rp"] = value; }
        }
    }


    /// <summary>
    /// The list from the last read of passive_skill.
    /// </summary>
    private System.Collections.Generic.List<int> _passive_skill;
    /// <summary>
    /// Turns the nested passive_skill dictionary into a zero-based list of ints, and turns a list
    /// back into that form on write.
    /// </summary>
    public System.Collections.Generic.List<int> passive_skill
    {
        get
        {
            // The list is built again from d on every read, so the setter and a d replaced by a
            // hero list refresh are seen.
            _passive_skill = new System.Collections.Generic.List<int>();

            // When d is null the fresh empty list is returned.
            if (d != null)
            {
                object val;
                d.TryGetValue("passive_skill", out val);
                // A value that is missing or is not a Dictionary<object, object> leaves d1 null,
                // and the getter then returns an empty list instead of throwing.
                System.Collections.Generic.Dictionary<object, object> d1 = val as System.Collections.Generic.Dictionary<object, object>;
                if (d1 != null)
                {
                    // Relies on keys 1 to n enumerated so that each key is at most one past the
                    // entries already inserted. Keys 1, 2, 3 in that order land at indexes 0, 1,
                    // 2. If key 3 comes first, Insert throws ArgumentOutOfRangeException.
                    foreach (System.Collections.Generic.KeyValuePair<object, object> ele in d1)
                    {
                        // Key and value both pass through Convert.ToInt32, so keys decoded as long
                        // or double work as well as int keys.
                        _passive_skill.Insert(System.Convert.ToInt32(ele.Key) - 1, System.Convert.ToInt32(ele.Value));
                    }
                }
            }

            // Each read returns a new list, so editing the returned list does not change d; the
            // change must be written back through the setter.
            return _passive_skill;
        }

        set
        {
            // value must not be null, because its Count is read right after.
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            System.Collections.Generic.Dictionary<object, object> dic = null;
            // An empty list builds no dictionary, so the earlier passive_skill entry in d is kept
            // as it was and not cleared.
            if (value.Count > 0)
            {
                dic = new System.Collections.Generic.Dictionary<object, object>();
                for (var i = 0; i < value.Count; i++)
                {
                    // Shifts indexes to the 1-based keys the getter expects: the list [7, 9] is
                    // stored as {1: 7, 2: 9}, with boxed int keys.
                    dic[i + 1] = value[i];
                }
            }
            if (d != null && dic != null)
            {
                // Replaces the whole nested dictionary, so entries from a longer earlier list do
                // not survive.
                d["passive_skill"] = dic;
            }
        }
    }

    public int cfgid
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("cfgid", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["cfgid"] = value; }
        }
    }

    public int mr
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("mr", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["mr"] = value; }
        }
    }

    public float Ssb
    {
        get
        {
            float ret = 0f;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Ssb", out ret_obj);
                ret = System.Convert.ToSingle(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Ssb"] = value; }
        }
    }

    public bool locked
    {
        get
        {
            bool ret = false;
            if (d != null)
            {
                object ret_val;
                d.TryGetValue("locked", out ret_val);
                // A missing key reads as false, but a stored value must be a boxed bool. Unlike
                // the int fields, nothing goes through Convert here, so an int such as 1 makes the
                // unboxing cast throw InvalidCastException.
                ret = ret_val == null ? false : (bool)ret_val;
            }

            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // Stores a boxed bool, which is the only type the getter above can read back.
            if (d != null) { d["locked"] = value; }
        }
    }

    public int ap
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("ap", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["ap"] = value; }
        }
    }

    public int id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("id", out ret_obj);
                // The hero's id is read like every other int field, so a record with no id key
                // reports 0.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["id"] = value; }
        }
    }

    public int hp
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("hp", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["hp"] = value; }
        }
    }

    public int Mp
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Mp", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Mp"] = value; }
        }
    }

    public int Ar
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Ar", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Ar"] = value; }
        }
    }

    public int Bpd
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Bpd", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Bpd"] = value; }
        }
    }

    public int ap_plus
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("ap_plus", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["ap_plus"] = value; }
        }
    }

    /// <summary>
    /// A missing key reads as 0, the same as an explicit 0 stored in d.
    /// </summary>
    public int InitialEnergy
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("InitialEnergy", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["InitialEnergy"] = value; }
        }
    }

    public int crit
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("crit", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["crit"] = value; }
        }
    }

    public float Tp
    {
        get
        {
            float ret = 0f;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Tp", out ret_obj);
                ret = System.Convert.ToSingle(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Tp"] = value; }
        }
    }

    /// <summary>
    /// Holds a single int, unlike passive_skill, which holds a list under a nested dictionary.
    /// </summary>
    public int tianfu_skill
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("tianfu_skill", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["tianfu_skill"] = value; }
        }
    }

    /// <summary>
    /// Reads 0 when the hero dictionary lacks the key, so a stored 0 and a missing value look the
    /// same to callers.
    /// </summary>
    public int level
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("level", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["level"] = value; }
        }
    }

    public int Ad
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Ad", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Ad"] = value; }
        }
    }

    public int Crt
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Crt", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Crt"] = value; }
        }
    }

    public int Art
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Art", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Art"] = value; }
        }
    }

    public int Atr
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Atr", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Atr"] = value; }
        }
    }

    public int Mrt
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Mrt", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Mrt"] = value; }
        }
    }

    /// <summary>
    /// Stored as one int under its own key; setting it does not touch passive_skill or
    /// tianfu_skill.
    /// </summary>
    public int energy_skill
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("energy_skill", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["energy_skill"] = value; }
        }
    }

    public int crit_multi
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("crit_multi", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["crit_multi"] = value; }
        }
    }

    /// <summary>
    /// Stored under its own key, separate from hp; nothing in this class keeps the two related.
    /// </summary>
    public int hp_max
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("hp_max", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["hp_max"] = value; }
        }
    }

    public float Dp
    {
        get
        {
            float ret = 0f;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Dp", out ret_obj);
                // Same float conversion as the other float fields; an integral value stored by a
                // decoder is accepted and widened to float.
                ret = System.Convert.ToSingle(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Dp"] = value; }
        }
    }

    public int sp
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("sp", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["sp"] = value; }
        }
    }

    public int Bp
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("Bp", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["Bp"] = value; }
        }
    }

}

/// <summary>
/// Reply with the same desc and code layout as Response_DianJiang; only the id set in t differs.
/// </summary>
public class Response_HeroLevelUp : ProtoBase
{
    public Response_HeroLevelUp()
    {
        t = MsgID.Hero.Response_HeroLevelUp;
    }
    public Response_HeroLevelUp(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Response_HeroLevelUp;
        d = _data;
    }

    public string desc
    {
        get
        {
            string ret = null;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("desc", out ret_obj);
                ret = (string)(ret_obj);
            }
            // Empty string stands in for a missing desc, as in the other replies.
            return ret ?? string.Empty;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["desc"] = value; }
        }
    }

    public Common.ErrorCode code
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("code", out ret_obj);
                // A missing code converts to 0 before the enum cast below.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return (Common.ErrorCode)ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["code"] = System.Convert.ToInt32(value); }
        }
    }
}

/// <summary>
/// Carries two ids, id and sac_id, each under its own key; either reads as 0 until it is set.
/// </summary>
public class Request_HeroQualityUp : ProtoBase
{
    public Request_HeroQualityUp()
    {
        t = MsgID.Hero.Request_HeroQualityUp;
    }
    public Request_HeroQualityUp(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Request_HeroQualityUp;
        d = _data;
    }

    public int sac_id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("sac_id", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // Writing sac_id leaves id untouched, so the two can be set in any order.
            if (d != null) { d["sac_id"] = value; }
        }
    }

    public int id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("id", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["id"] = value; }
        }
    }

}

/// <summary>
/// Reply with only desc and code, read the same way as the other replies in this namespace.
/// </summary>
public class Response_HeroLock : ProtoBase
{
    public Response_HeroLock()
    {
        t = MsgID.Hero.Response_HeroLock;
    }
    public Response_HeroLock(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Response_HeroLock;
        d = _data;
    }

    public string desc
    {
        get
        {
            string ret = null;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("desc", out ret_obj);
                ret = (string)(ret_obj);
            }
            return ret ?? string.Empty;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["desc"] = value; }
        }
    }

    public Common.ErrorCode code
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("code", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            // The numeric code is returned as the enum without checking that a named member
            // exists.
            return (Common.ErrorCode)ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["code"] = System.Convert.ToInt32(value); }
        }
    }

}

/// <summary>
/// Reply with the same desc and code pair; t is the only thing that tells it apart from the other
/// replies.
/// </summary>
public class Response_HeroSell : ProtoBase
{
    public Response_HeroSell()
    {
        t = MsgID.Hero.Response_HeroSell;
    }
    public Response_HeroSell(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Response_HeroSell;
        d = _data;
    }

    public string desc
    {
        get
        {
            string ret = null;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("desc", out ret_obj);
                ret = (string)(ret_obj);
            }
            return ret ?? string.Empty;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["desc"] = value; }
        }
    }

    public Common.ErrorCode code
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("code", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return (Common.ErrorCode)ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            // Converted to int before storing, matching what the getter reads back.
            if (d != null) { d["code"] = System.Convert.ToInt32(value); }
        }
    }

}

/// <summary>
/// Pairs a hero id with a build_id; both read as 0 until set.
/// </summary>
public class Request_DianJiang : ProtoBase
{
    public Request_DianJiang()
    {
        t = MsgID.Hero.Request_DianJiang;
    }
    public Request_DianJiang(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Request_DianJiang;
        d = _data;
    }

    public int build_id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("build_id", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["build_id"] = value; }
        }
    }

    public int id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("id", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["id"] = value; }
        }
    }

}

/// <summary>
/// Carries only the hero id; an unset id is sent as a missing key, not as 0, because d has no
/// entry.
/// </summary>
public class Request_HeroLevelUp : ProtoBase
{
    public Request_HeroLevelUp()
    {
        t = MsgID.Hero.Request_HeroLevelUp;
    }
    public Request_HeroLevelUp(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Request_HeroLevelUp;
        d = _data;
    }

    public int id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("id", out ret_obj);
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["id"] = value; }
        }
    }

}

/// <summary>
/// Holds a list of per-hero dictionaries under hero_info_list, plus a free_refresh_skill_count int.
/// </summary>
public class Notify_HeroInfoList : ProtoBase
{
    public Notify_HeroInfoList()
    {
        t = MsgID.Hero.Notify_HeroInfoList;
    }
    public Notify_HeroInfoList(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Notify_HeroInfoList;
        d = _data;
    }

    /// <summary>
    /// Cache of the wrappers handed out by the getter. The same list object is returned on every
    /// read and updated in place, so a caller's reference changes when the getter runs again.
    /// </summary>
    private System.Collections.Generic.List<Notify_HeroInfo> _hero_info_list;

    public System.Collections.Generic.List<Notify_HeroInfo> hero_info_list
    {
        get
        {
            // Like passive_skill, this getter re-reads d on every access, so changes to d show
            // up on the next read.
            if (_hero_info_list == null)
                _hero_info_list = new System.Collections.Generic.List<Notify_HeroInfo>();

            // With d null, the cache is returned as it stands, which is an empty list on the first
            // read.
            if (d != null)
            {
                object val;
                d.TryGetValue("hero_info_list", out val);

                // A missing or null entry returns the cache unchanged, so wrappers from an earlier
                // read stay visible.
                if (val != null)
                {
                    // val must be a Dictionary<object, object>; any other type leaves d1 null, and
                    // the Count check below throws NullReferenceException.
                    System.Collections.Generic.Dictionary<object, object> d1 = val as System.Collections.Generic.Dictionary<object, object>;
                    // The wrappers are rebuilt only when the entry count changes. With the same
                    // count, the existing Notify_HeroInfo objects are kept and pointed at the new
                    // per-hero dictionaries, so references held by callers see the new data.
                    if (_hero_info_list.Count != d1.Count)
                    {
                        _hero_info_list.Clear();
                        foreach (System.Collections.Generic.KeyValuePair<object, object> ele in d1)
                        {
                            Notify_HeroInfo protoInstance = new Notify_HeroInfo();
                            // The wrapper's d is the nested dictionary itself, so setting a
                            // property on a list element writes into this message's payload. A
                            // value that is not a dictionary leaves the wrapper's d null, and its
                            // getters then return defaults.
                            protoInstance.d = ele.Value as System.Collections.Generic.Dictionary<object, object>;
                            // Same ordering rule as passive_skill: keys 1 to n, each at most one
                            // past the current count, or Insert throws
                            // ArgumentOutOfRangeException. For cached count 2 and keys 1, 2, 3,
                            // the list is cleared and refilled at indexes 0, 1, 2.
                            _hero_info_list.Insert(System.Convert.ToInt32(ele.Key) - 1, protoInstance);
                        }
                    }
                    else
                    {
                        foreach (System.Collections.Generic.KeyValuePair<object, object> ele in d1)
                        {
                            // Keys must stay within 1 to Count here, because the index is used
                            // directly on the list; with three entries, key 3 maps to index 2.
                            int _orderIndex = System.Convert.ToInt32(ele.Key) - 1;
                            // A caller holding the returned list can put null into it; such a slot
                            // gets a fresh wrapper instead of throwing.
                            if (_hero_info_list[_orderIndex] == null)
                            {
                                _hero_info_list[_orderIndex] = new Notify_HeroInfo();
                            }
                            // Repoints the existing wrapper, so its earlier d is dropped from
                            // view.
                            _hero_info_list[_orderIndex].d = ele.Value as System.Collections.Generic.Dictionary<object, object>;
                        }
                    }

                }
                else
                {
                    return _hero_info_list;
                }
            }

            return _hero_info_list;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null)
            {
                // Assigning null stores an explicit null entry, and the getter then treats it like
                // a missing key and returns the cache unchanged.
                if (value == null)
                {
                    d["hero_info_list"] = null;
                }
                else if (value.Count > 0)
                {
                    // An empty list matches neither branch, so the earlier hero_info_list entry in
                    // d is left as it was.
                    System.Collections.Generic.Dictionary<object, object> dic = new System.Collections.Generic.Dictionary<object, object>();
                    for (var i = 0; i < value.Count; i++)
                    {
                        // Stores each element's dictionary by reference under keys 1 to n.
                        // Elements must be non-null, and an element whose d is null adds a null
                        // entry. The cache is not touched here; the next read reconciles it with
                        // the new dictionary by count.
                        dic[i + 1] = value[i].d;
                    }
                    // Replaces the whole nested dictionary, so entries beyond the new list's
                    // length are gone.
                    d["hero_info_list"] = dic;
                }

            }
        }
    }

    public int free_refresh_skill_count
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("free_refresh_skill_count", out ret_obj);
                // Read as 0 when absent, like the other int fields, so an unset count cannot be
                // told apart from zero.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["free_refresh_skill_count"] = value; }
        }
    }

}

/// <summary>
/// Carries one currency string; an unset field reads as an empty string.
/// </summary>
public class Request_HeroRecruit : ProtoBase
{
    public Request_HeroRecruit()
    {
        t = MsgID.Hero.Request_HeroRecruit;
    }
    public Request_HeroRecruit(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Request_HeroRecruit;
        d = _data;
    }

    public string currency
    {
        get
        {
            string ret = null;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("currency", out ret_obj);
                // Only a string or null may be stored; any other type throws InvalidCastException
                // on read.
                ret = (string)(ret_obj);
            }
            return ret ?? string.Empty;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["currency"] = value; }
        }
    }

}

/// <summary>
/// Carries a hero id and a locked flag; the flag follows the same bool-only rule as
/// Notify_HeroInfo.locked.
/// </summary>
public class Request_HeroLock : ProtoBase
{
    public Request_HeroLock()
    {
        t = MsgID.Hero.Request_HeroLock;
    }
    public Request_HeroLock(System.Collections.Generic.Dictionary<object, object> _data)
    {
        t = MsgID.Hero.Request_HeroLock;
        d = _data;
    }

    public bool locked
    {
        get
        {
            bool ret = false;
            if (d != null)
            {
                object ret_val;
                d.TryGetValue("locked", out ret_val);
                // A stored bool is unboxed directly; a missing key gives false, and a number such
                // as 0 or 1 throws InvalidCastException.
                ret = ret_val == null ? false : (bool)ret_val;
            }

            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["locked"] = value; }
        }
    }

    public int id
    {
        get
        {
            int ret = 0;
            if (d != null)
            {
                object ret_obj;
                d.TryGetValue("id", out ret_obj);
                // Same int conversion as elsewhere; a missing id reads as 0.
                ret = System.Convert.ToInt32(ret_obj);
            }
            return ret;
        }

        set
        {
            if (d == null) { d = new System.Collections.Generic.Dictionary<object, object>(); }
            if (d != null) { d["id"] = value; }
        }
    }

}

}}
