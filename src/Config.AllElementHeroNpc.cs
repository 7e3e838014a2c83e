/*
 * Gives typed, read-only access to configuration rows held as Dictionary<object, object> in the
 * field d. Each getter looks up one fixed key and converts the value, falling back to 0, 0f, an
 * empty string or an empty list when the row or key is missing. The indexer classes fetch a row by
 * id through SDKMain.msInst.Call("g_get_config", ...) and set d and _id on a new config object.
 * They keep only the latest object in a static field, so asking again for the same id skips the
 * call. Id lists come from "g_get_id_list" as dictionaries with 1-based keys and are rebuilt into
 * List<int>.
 */
using System.Collections.Generic;

public partial class Config
{
    public partial class AllElementConfig
    {
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int YanShi
        {
            // The dictionary is read on every access and nothing is cached, so a later
            // reassignment of d shows up at once. When the key is absent, TryGetValue leaves val
            // null, which falls through to 0. That is the same result as when d itself is null.
            // Convert.ToInt32 accepts any IConvertible: a boxed long 7 gives 7 and a string "12"
            // parses to 12. A non-numeric string throws FormatException, and a value outside int
            // range throws OverflowException.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("YanShi", out val);
                    // For a boxed double, Convert.ToInt32 rounds to the nearest integer with ties
                    // to even rather than truncating: 2.6 gives 3, 2.5 gives 2, and 3.5 gives 4.
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int AttackEffectPlace
        {
            // A stored 0 and a missing key both come back as 0, so this getter cannot tell an
            // explicit zero from an absent entry.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("AttackEffectPlace", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }

        /// <summary>
        /// 默认值为:空数组
        /// </summary>
        public List<int> GoodType
        {
            // The list is built once per config object and cached in _GoodType, and later reads
            // return that same instance. A caller that adds to or clears the returned list
            // therefore changes what every later reader of this object sees. When an indexer
            // replaces its cached object for a new id, the new object builds its own list.
            get
            {
                if (_GoodType != null)
                {
                    return _GoodType;
                }

                // The field is assigned before the source is read. So a null d, a missing key or a
                // non-dictionary value still caches an empty list, and later reads do not repeat
                // the lookup. If an exception is raised in the loop below, the entries inserted so
                // far stay as the cached list.
                _GoodType = new List<int>();
                if (d != null)
                {
                    object val;
                    d.TryGetValue("GoodType", out val);
                    // The value must be a dictionary from 1-based position to element. The as cast
                    // turns any other type, or null, into null, which leaves the list empty
                    // instead of throwing.
                    Dictionary<object, object> list = val as Dictionary<object, object>;
                    if (list != null)
                    {
                        foreach (KeyValuePair<object, object> k in list)
                        {
                            // Inserting at key minus one works only when the keys enumerate as 1,
                            // 2, 3 and so on with no gaps, because each index must lie between 0
                            // and the current Count. For example, keys 1, 2, 3 with values 10, 20,
                            // 30 append to give [10, 20, 30]. A first key of 2 on the empty list,
                            // a gap such as 1 then 3, or a key of 0 throws
                            // ArgumentOutOfRangeException.
                            _GoodType.Insert(System.Convert.ToInt32(k.Key) - 1, System.Convert.ToInt32(k.Value));
                        }
                    }
                }

                return _GoodType;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int SkillAttack
        {
            // Each call repeats the lookup and the conversion, so a caller reading this in a loop
            // pays that cost every time.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SkillAttack", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int SoldierHp
        {
            // No range is enforced on the converted value, so a stored -5 comes back as -5.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SoldierHp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Laboratory
        {
            // Uses the same fallback as the other int getters: a null d and a missing key both
            // give 0.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Laboratory", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int BuilderHut
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("BuilderHut", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TID
        {
            // The (string) cast does not convert, unlike the Convert calls in the numeric getters.
            // A stored boxed int 5 throws InvalidCastException instead of becoming "5". The
            // trailing ?? covers a null d: result starts as null and is set only inside the if, so
            // callers always get a non-null string.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TID", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空数组
        /// </summary>
        public List<int> DescParam
        {
            // Built and cached in _DescParam the same way as GoodType. The keys must again run 1,
            // 2, 3 without gaps, and the returned list is the cached instance shared by later
            // reads.
            get
            {
                if (_DescParam != null)
                {
                    return _DescParam;
                }

                _DescParam = new List<int>();
                if (d != null)
                {
                    object val;
                    d.TryGetValue("DescParam", out val);
                    Dictionary<object, object> list = val as Dictionary<object, object>;
                    if (list != null)
                    {
                        foreach (KeyValuePair<object, object> k in list)
                        {
                            // For a source of {1: 4, 2: 9}, the loop inserts 4 at index 0 and then
                            // 9 at index 1, giving [4, 9].
                            _DescParam.Insert(System.Convert.ToInt32(k.Key) - 1, System.Convert.ToInt32(k.Value));
                        }
                    }
                }

                return _DescParam;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int OddsReward
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("OddsReward", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int SkillID
        {
            // Returns the raw number from the row; nothing here checks that it matches any other
            // table.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SkillID", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string SkillIcon
        {
            // This getter never returns null. An empty string is the only signal of a missing
            // entry or a null d, so a null check cannot detect a missing value.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SkillIcon", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Cost
        {
            // An independent lookup like the other int getters; a missing entry yields 0.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Cost", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int HeroPlatform
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("HeroPlatform", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Barrack
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Barrack", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int TroopCapacity
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TroopCapacity", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int GrassSize
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("GrassSize", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Lv
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Lv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int AttackMinRange
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("AttackMinRange", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int BarrackLv
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("BarrackLv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int CurrencyType
        {
            // CurrencyType and CurrencyNum are separate lookups in the same row. Each falls back
            // to 0 on its own, so one can be present while the other reads as 0.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("CurrencyType", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int CurrencyNum
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("CurrencyNum", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int PriorityDamage
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("PriorityDamage", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Name
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Name", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public float NpcRadius
        {
            // Uses Convert.ToSingle rather than ToInt32, so fractions are kept. A stored double
            // 1.25 becomes 1.25f, and a value a float cannot hold exactly, such as 0.1, becomes
            // the nearest float.
            get
            {
                float result = 0.0f;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("NpcRadius", out val);
                    // In the conditional expression, the int literal 0 is widened to 0f, so the
                    // fallback is a float zero.
                    result = (val != null ? System.Convert.ToSingle(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Key
        {
            // Reads the row's own "Key" entry. This is separate from the id the row was fetched
            // by, which the indexer stores in _id.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Key", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Well
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Well", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int TownHall
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TownHall", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Population
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Population", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int EnergyRe
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("EnergyRe", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int MaxLv
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("MaxLv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int BuildAp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("BuildAp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int SoldierAp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SoldierAp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int HealMultiAdd
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("HealMultiAdd", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string AttackType
        {
            // Like the other string getters, this throws InvalidCastException if the row stores a
            // non-string value under "AttackType".
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("AttackType", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int ArmyCamp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("ArmyCamp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int id
        {
            // Reads the "id" entry stored in the row, which is separate from the _id field the
            // indexer sets. If the row has no such entry, this returns 0 even though _id holds the
            // requested id.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("id", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TIDinfoMessage
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TIDinfoMessage", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string SecondaryProString
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SecondaryProString", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int HeroHp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("HeroHp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Hitdoing
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Hitdoing", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int GoldProducer
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("GoldProducer", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int HeroHall
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("HeroHall", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Package
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Package", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Ptime
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Ptime", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int ItemId
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("ItemId", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int GoldStorage
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("GoldStorage", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int WizardTower
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("WizardTower", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }

        /// <summary>
        /// 默认值为:空数组
        /// </summary>
        public List<int> BuffEffectType
        {
            // Cached in _BuffEffectType under the same rules as GoodType. The list is built once
            // per object, keys must run 1, 2, 3 without gaps, and the shared instance is returned.
            get
            {
                if (_BuffEffectType != null)
                {
                    return _BuffEffectType;
                }

                _BuffEffectType = new List<int>();
                if (d != null)
                {
                    object val;
                    d.TryGetValue("BuffEffectType", out val);
                    Dictionary<object, object> list = val as Dictionary<object, object>;
                    if (list != null)
                    {
                        foreach (KeyValuePair<object, object> k in list)
                        {
                            // Elements are converted with Convert.ToInt32, so a double element 1.5
                            // becomes 2 and 0.5 becomes 0 under ties-to-even rounding.
                            _BuffEffectType.Insert(System.Convert.ToInt32(k.Key) - 1, System.Convert.ToInt32(k.Value));
                        }
                    }
                }

                return _BuffEffectType;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TIDinfo
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TIDinfo", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int CoinDis
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("CoinDis", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string BuildingType
        {
            // An absent entry and an empty stored string both give string.Empty.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("BuildingType", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int PvpAp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("PvpAp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int UnlockTroopId
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("UnlockTroopId", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Exp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Exp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int X
        {
            // Follows the same lookup and 0 fallback as the other int getters, keyed by the exact
            // string "X".
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("X", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Cd
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Cd", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Vip3Dis
        {
            // The final getter of this class; like the rest it reads d on each access and returns
            // 0 when d or the entry is missing.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Vip3Dis", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
    }
    /// <summary>
    /// Looks up an AllElementConfig by id. The static _cache is shared by every _All instance and
    /// holds a single object, so only a repeat of the most recent id is served without calling out.
    /// Requests for ids 5, 6, 5 in turn make three calls.
    /// </summary>
    public class _All
    {

        /// <summary>
        /// Being static, this field outlives any _All instance and is the same for all of them.
        /// Each indexer class has its own separate field, so their caches never mix.
        /// </summary>
        static AllElementConfig _cache;
        public AllElementConfig this[int id]
        {
            get
            {
                // A hit compares only the id. The row is not refetched, so the cached object keeps
                // the dictionary it got on its first fetch.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

                // Unlike the _HeroLvCost and _NpcServant indexers, this call passes only the id,
                // with no second string. The as cast turns a result of any other type into null.
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_config", id) as Dictionary<object, object>;
                // When no dictionary comes back, the method returns null and leaves _cache
                // untouched, so the previous object remains cached for its own id. Callers must
                // null-check the result before reading properties.
                if (d == null)
                {
                    return null;
                }
                // A new object is created instead of updating the old one. A reference a caller
                // still holds therefore keeps its old row and lazily built lists. d and _id are
                // set before the object is returned, so its getters read the fetched row.
                _cache = new AllElementConfig();
                _cache.d = d;
                _cache._id = id;

                return _cache;
            }
        }
    }
    /// <summary>
    /// Returns the id list for a given name. Nothing is cached: each index access calls out and
    /// builds a new list, so keeping the result avoids repeated calls.
    /// </summary>
    public class _ID_List
    {
        public List<int> this[string name]
        {
            get
            {
                // Starting from an empty list means a null or non-dictionary result yields an
                // empty list, never null.
                List<int> id_list = new List<int>();

                Dictionary<object, object> list = SDKMain.msInst.Call("g_get_id_list", name) as Dictionary<object, object>;
                if (list != null)
                {
                    foreach (KeyValuePair<object, object> k in list)
                    {
                        // Uses the same 1-based rebuild as the list getters, so the keys must
                        // enumerate as 1, 2, 3 without gaps. For {1: 101, 2: 102} the result is
                        // [101, 102].
                        id_list.Insert(System.Convert.ToInt32(k.Key) - 1, System.Convert.ToInt32(k.Value));
                    }
                }

                return id_list;
            }
        }
    }
    /// <summary>
    /// A typed view over one row stored in d. Each getter reads a fixed key and defaults to 0. _id
    /// records the id used to fetch the row and is what _HeroLvCost compares on a cache hit.
    /// </summary>
    public class HeroLvCostConfig
    {
        /// <summary>
        /// Public and settable by any caller; _HeroLvCost assigns it right after construction.
        /// While it is null, every getter returns 0.
        /// </summary>
        public Dictionary<object, object> d;

        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Lv
        {
            // Reads the row's own "Lv" entry, which can differ from _id; no code here ties the two
            // together.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Lv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int cost_soul
        {
            // If the row lacks this entry, the result is 0, whatever cost_gold holds.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("cost_soul", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int cost_gold
        {
            // An independent lookup like cost_soul, so a row with only one of the two gives 0 for
            // the other.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("cost_gold", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// Set by _HeroLvCost to the requested id, not read from the row. It stays 0 when the
        /// object is built some other way.
        /// </summary>
        public int _id;
    }
    /// <summary>
    /// Uses the same single-entry cache scheme as _All for rows, but passes "HeroLvCost" with each
    /// request. It also keeps a static id list that is built once and then reused.
    /// </summary>
    public class _HeroLvCost
    {

        static HeroLvCostConfig _cache;
        public HeroLvCostConfig this[int id]
        {
            get
            {
                // The comparison is against this class's own _cache, so an id cached here never
                // answers a request made through _All or _NpcServant.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

                // Passes the string "HeroLvCost" after the id, the same string that id_list sends
                // to "g_get_id_list", so row and id lookups use one name.
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_config", id, "HeroLvCost") as Dictionary<object, object>;
                // On failure, null is returned and the earlier cached object stays in place for
                // its own id.
                if (d == null)
                {
                    return null;
                }
                // d and _id are set on the fresh object before it is stored and returned, so a
                // later cache hit finds both filled.
                _cache = new HeroLvCostConfig();
                _cache.d = d;
                _cache._id = id;

                return _cache;
            }
        }

        /// <summary>
        /// Static, so once filled the list is shared by every _HeroLvCost instance. Every caller
        /// gets the same List object, and modifying it changes what all later reads return.
        /// </summary>
        static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                // A non-null field ends the work even when the stored list is empty. Nothing
                // clears the field, so if the first call got no dictionary, every later read
                // returns that empty list without calling again.
                if (_id_list != null)
                {
                    return _id_list;
                }

                // Assigned before the call and the loop. Later reads return this same object
                // whatever happens next, including an exception partway through the loop.
                _id_list = new List<int>();

                Dictionary<object, object> list = SDKMain.msInst.Call("g_get_id_list", "HeroLvCost") as Dictionary<object, object>;
                if (list != null)
                {
                    foreach (KeyValuePair<object, object> k in list)
                    {
                        // Keys must enumerate as 1, 2, 3 without gaps. A source of {1: 7, 2: 3}
                        // gives [7, 3], in key order rather than value order.
                        _id_list.Insert(System.Convert.ToInt32(k.Key) - 1, System.Convert.ToInt32(k.Value));
                    }
                }

                return _id_list;
            }
        }
    }
    /// <summary>
    /// A typed view over one row stored in d, with getters for ints, strings and one float. Each
    /// getter reads d on every access and falls back to 0, 0f or an empty string.
    /// </summary>
    public class NpcServantConfig
    {
        /// <summary>
        /// Assigned by _NpcServant after construction; every getter treats a null value as an empty
        /// row.
        /// </summary>
        public Dictionary<object, object> d;

        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Id
        {
            // Looks up "Id" with a capital I. Default string key comparison is case-sensitive, so
            // a row that stores only "id" returns 0 here.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Id", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TID
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TID", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TIDinfo
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TIDinfo", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Package
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Package", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Resource
        {
            // The value must be a string or null; any other stored type throws
            // InvalidCastException from the cast.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Resource", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Level
        {
            // Returns the row's "Level" entry, or 0 when the entry or d is missing.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Level", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Sp
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Sp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public float NpcRadius
        {
            // Converts with Convert.ToSingle, so a stored int 2 becomes 2f and a stored double
            // keeps its fraction as a float.
            get
            {
                float result = 0.0f;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("NpcRadius", out val);
                    result = (val != null ? System.Convert.ToSingle(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Realm
        {
            // An independent int lookup with the usual 0 fallback.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Realm", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// Set by _NpcServant to the requested id; that indexer compares it to decide a cache hit.
        /// </summary>
        public int _id;
    }
    /// <summary>
    /// Uses the same single-entry row cache and once-built static id list as _HeroLvCost, with
    /// "NpcServant" as the string passed to both calls.
    /// </summary>
    public class _NpcServant
    {

        static NpcServantConfig _cache;
        public NpcServantConfig this[int id]
        {
            get
            {
                // Only the most recent successful id is kept. Asking for a different id discards
                // the cached reference, though callers holding the old object can still use it.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

                // The string "NpcServant" goes after the id, matching the string that id_list
                // sends, so both lookups refer to the same name.
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_config", id, "NpcServant") as Dictionary<object, object>;
                if (d == null)
                {
                    return null;
                }
                // A fresh NpcServantConfig replaces the previous cached object only after a
                // dictionary has been obtained.
                _cache = new NpcServantConfig();
                _cache.d = d;
                _cache._id = id;

                return _cache;
            }
        }

        /// <summary>
        /// Static and shared across instances. Once set it is never cleared, and every caller gets
        /// the same List object.
        /// </summary>
        static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                // An empty list cached by an earlier read also ends the work here, so no second
                // call is made.
                if (_id_list != null)
                {
                    return _id_list;
                }

                _id_list = new List<int>();

                // The as cast gives null for any non-dictionary result, which leaves the already
                // cached list empty.
                Dictionary<object, object> list = SDKMain.msInst.Call("g_get_id_list", "NpcServant") as Dictionary<object, object>;
                if (list != null)
                {
                    foreach (KeyValuePair<object, object> k in list)
                    {
                        // Requires keys 1, 2, 3 without gaps; a first key other than 1 throws
                        // ArgumentOutOfRangeException on the empty list.
                        _id_list.Insert(System.Convert.ToInt32(k.Key) - 1, System.Convert.ToInt32(k.Value));
                    }
                }

                return _id_list;
            }
        }
    }
    public partial class NpcSoldierConfig
    {
        /// <summary>
        /// Holds the row this view reads. It is public and must be assigned before the getters
        /// return anything other than their defaults.
        /// </summary>
        public Dictionary<object, object> d;

        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Id
        {
            // Reads "Id" with a capital I, the same key NpcServantConfig uses; a null d gives 0.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Id", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int NPCType
        {
            // Converted with Convert.ToInt32, so a string "3" stored in the row also gives 3.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("NPCType", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TID
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TID", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string TIDinfo
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("TIDinfo", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Package
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Package", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string Resource
        {
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Resource", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string ResourceUi
        {
            // A separate key from "Resource"; each falls back to an empty string independently.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("ResourceUi", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Level
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Level", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int BarrackLv
        {
            // Reads "BarrackLv" exactly as AllElementConfig does, but from this object's own
            // dictionary.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("BarrackLv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int LaboratoryLv
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("LaboratoryLv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int ProducterResNum
        {
            // ProducterResNum, ProducterResType and ProducterTime are three unrelated lookups. A
            // row can supply any subset, and each missing one reads 0.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("ProducterResNum", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int ProducterResType
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("ProducterResType", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int ProducterTime
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("ProducterTime", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int UpgradeResNum
        {
            // UpgradeResNum, UpgradeResType and UpgradeTime likewise fall back to 0 one by one.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("UpgradeResNum", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int UpgradeResType
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("UpgradeResType", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int UpgradeTime
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("UpgradeTime", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Population
        {
            // A negative or zero stored value is returned unchanged; no range check is applied.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Population", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int JiNengFanWei
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("JiNengFanWei", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string AttackType
        {
            // The value must be a string; a stored number throws InvalidCastException instead of
            // being turned into text.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("AttackType", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Hp
        {
            // Converted with ties-to-even rounding if stored as a double, so 99.5 gives 100 and
            // 98.5 gives 98.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Hp", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Att
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Att", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int GongSu
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("GongSu", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int YiSu
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("YiSu", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int SkillID
        {
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("SkillID", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int PriorityDamege
        {
            // Looks up the key exactly as written, "PriorityDamege". This is a different key from
            // "PriorityDamage", which AllElementConfig reads, so a row holding only one of them
            // gives 0 through the other getter.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("PriorityDamege", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:空字符串
        /// </summary>
        public string PriorityTarget
        {
            // Returns the stored string unchanged, or string.Empty when it is absent or d is null.
            get
            {
                string result = null;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("PriorityTarget", out val);
                    result = (val != null ? (string)val : string.Empty);
                }

                return result ?? string.Empty;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int MaxLv
        {
            // Returns 0 when the entry is missing, so a 0 here cannot be told apart from an absent
            // entry.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("MaxLv", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public float NpcRadius
        {
            // The float counterpart of the int getters; a null d or a missing key yields 0f.
            get
            {
                float result = 0.0f;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("NpcRadius", out val);
                    result = (val != null ? System.Convert.ToSingle(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// 默认值为:0
        /// </summary>
        public int Realm
        {
            // An independent int lookup with the usual 0 fallback.
            get
            {
                int result = 0;

                if (d != null)
                {
                    object val;
                    d.TryGetValue("Realm", out val);
                    result = (val != null ? System.Convert.ToInt32(val) : 0);
                }

                return result;
            }
        }
        /// <summary>
        /// Holds the id recorded for this row. None of this class's getters read it; it is set from
        /// outside.
        /// </summary>
        public int _id;
    }
}
