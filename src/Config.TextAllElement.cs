/*
 * Gives typed, read-only access to configuration rows. The text indexer passes a language and a
 * key to an external call and returns the reply as a string. AllElementConfig wraps one loosely
 * typed row held in d, and each of its properties looks up the key spelled exactly like its own
 * name, then converts what it finds to an int, a string, or a list of int or float. Scalar
 * properties repeat the lookup and conversion on every read and fall back to 0 or an empty string.
 * List properties build their list on first read, keep it in a private field, and return that same
 * instance afterwards; each nested key minus one is used as the insertion index, so the keys must
 * arrive as 1, 2, 3 in enumeration order.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Object = System.Object;


public partial class Config
{

    #region TEXT TABLE(::text::)
    public partial class textConfig
    {
        /// <summary>
        /// Read-only lookup with no caching here: every access makes a new call and allocates a new
        /// two-element argument array, so reading the same key twice repeats the whole call.
        /// </summary>
        public string this[string key]
        {
            get
            {
                // The arguments are passed as lang then key, under the function name g_get_text.
                // The as cast turns a null reply, or any reply that is not a string, into null
                // instead of throwing, so callers get null rather than an empty string when no
                // text comes back.
                return SDKMain.msInst.Call("g_get_text", new object[] { lang, key }) as string;
            }
        }
    }
    #endregion

    #region ALLELEMENT TABLE(配置汇总)
    /// <summary>
    /// Warrior Castle(::allelement::)
    /// </summary>
    public partial class AllElementConfig
    {
        /// <summary>
        /// Every property below reads this dictionary through TryGetValue with a string key. Keys
        /// compare as strings with ordinal, case-sensitive equality, so "Id" and "ID" are different
        /// entries, and a boxed number key would not match a string key. While the dictionary is
        /// null, scalar properties return 0 or string.Empty and list properties cache an empty
        /// list. Object here means System.Object, through the alias at the top.
        /// </summary>
        public Dictionary<Object, Object> d;
        public int _id;

        #region GoodNum | Table request
        /// <summary>
        /// Built lazily. The first read fills the list from the nested table under "GoodNum" and
        /// stores it in _GoodNum, and every later read returns that same instance. A caller that
        /// adds to or clears the returned list therefore changes what every later reader of GoodNum
        /// sees.
        /// </summary>
        public List<int> GoodNum
        {
            get
            {
                // The null test is the only guard, so the list is built at most once per object.
                // If d is still null on the first read, an empty list is cached, and assigning d
                // afterwards does not refill it.
                if (_GoodNum == null)
                {
                    // The field is assigned before it is filled. If a conversion or Insert below
                    // throws, the exception escapes this read, and later reads return the part
                    // inserted before the failure. For example, with keys 1 and 3, Insert(0, …)
                    // succeeds, Insert(2, …) throws, and the next read returns a one-element list.
                    _GoodNum = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oGoodNum;
                        Object _iGoodNumInd;
                        // A missing key leaves the out value null, and the as cast below keeps it
                        // null; a value of any other type than Dictionary<Object, Object> also
                        // becomes null. Both cases therefore end with an empty list rather than an
                        // exception.
                        d.TryGetValue("GoodNum", out _iGoodNumInd);
                        _oGoodNum = _iGoodNumInd as Dictionary<Object, Object>;

                        if (_oGoodNum != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oGoodNum)
                            {
                                // Subtracting one turns each key into a zero-based index, so the
                                // keys must reach this loop as 1, 2, 3 in that order. Worked
                                // example: 1→5 then 2→8 gives Insert(0, 5) and then Insert(1, 8),
                                // producing [5, 8]. If 2 arrives before 1, Insert(1, …) on an
                                // empty list throws ArgumentOutOfRangeException, and a key of 0
                                // gives index -1, which throws the same way.
                                _GoodNum.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _GoodNum;
            }
        }

        /// <summary>
        /// Reads the "Id" key only; the ID property reads "ID". With a row holding {"Id": 5}, this
        /// returns 5 while ID returns 0.
        /// </summary>
        public int Id
        {
            get
            {
                int _id = 0;
                if (d != null)
                {
                    Object _iid;
                    d.TryGetValue("Id", out _iid);
                    // Convert.ToInt32 accepts any IConvertible value: a boxed double 7.0 gives 7,
                    // and a string "42" is parsed to 42. A non-numeric string such as "abc" throws
                    // FormatException out of this getter.
                    _id = _iid == null ? 0 : Convert.ToInt32(_iid); // null check
                }

                return _id;
            }
        }
        #endregion

        #region ProductionQueueLen | Table request
        /// <summary>
        /// Not cached. Each read repeats the dictionary lookup and conversion, so a change made to
        /// d between two reads shows up at once, unlike the list properties, which keep their first
        /// result.
        /// </summary>
        public int ProductionQueueLen
        {
            get
            {
                int _ProductionQueueLen = 0;
                if (d != null)
                {
                    Object _iProductionQueueLen;
                    d.TryGetValue("ProductionQueueLen", out _iProductionQueueLen);
                    // A missing key and a stored 0 both yield 0, so a caller cannot tell an absent
                    // column from a zero value through this property.
                    _ProductionQueueLen = _iProductionQueueLen == null ? 0 : Convert.ToInt32(_iProductionQueueLen); // null check
                }

                return _ProductionQueueLen;
            }
        }
        #endregion

        #region BaseSize | Table request
        public int BaseSize
        {
            get
            {
                int _BaseSize = 0;
                if (d != null)
                {
                    Object _iBaseSize;
                    d.TryGetValue("BaseSize", out _iBaseSize);
                    // Convert.ToInt32 rounds fractional values to the nearest integer, sending
                    // exact halves to the even neighbour: 2.5 becomes 2, 3.5 becomes 4, and 2.6
                    // becomes 3. A plain (int) cast would truncate 2.6 to 2 instead.
                    _BaseSize = _iBaseSize == null ? 0 : Convert.ToInt32(_iBaseSize); // null check
                }

                return _BaseSize;
            }
        }
        #endregion

        #region LaboratoryLv | Table request
        public int LaboratoryLv
        {
            get
            {
                int _LaboratoryLv = 0;
                if (d != null)
                {
                    Object _iLaboratoryLv;
                    d.TryGetValue("LaboratoryLv", out _iLaboratoryLv);
                    // A value outside the Int32 range, such as a boxed long 3000000000, makes
                    // Convert.ToInt32 throw OverflowException rather than wrap around, and that
                    // exception escapes the getter.
                    _LaboratoryLv = _iLaboratoryLv == null ? 0 : Convert.ToInt32(_iLaboratoryLv); // null check
                }

                return _LaboratoryLv;
            }
        }
        #endregion

        #region ProducterResNum | Table request
        public int ProducterResNum
        {
            get
            {
                int _ProducterResNum = 0;
                if (d != null)
                {
                    Object _iProducterResNum;
                    d.TryGetValue("ProducterResNum", out _iProducterResNum);
                    // A boxed bool also converts: true gives 1 and false gives 0, so a boolean
                    // column read through this property arrives as an int flag.
                    _ProducterResNum = _iProducterResNum == null ? 0 : Convert.ToInt32(_iProducterResNum); // null check
                }

                return _ProducterResNum;
            }
        }
        #endregion

        #region cost_gold | Table request
        public int cost_gold
        {
            get
            {
                int _cost_gold = 0;
                if (d != null)
                {
                    Object _icost_gold;
                    d.TryGetValue("cost_gold", out _icost_gold);
                    // A stored value that does not implement IConvertible, such as a nested
                    // Dictionary<Object, Object>, makes Convert.ToInt32 throw
                    // InvalidCastException. A row that holds a table under this key therefore
                    // fails on every read of this property.
                    _cost_gold = _icost_gold == null ? 0 : Convert.ToInt32(_icost_gold); // null check
                }

                return _cost_gold;
            }
        }
        #endregion

        #region SecondaryProperty | Table request
        /// <summary>
        /// Follows the same build-once pattern as GoodNum, reading the nested table under
        /// "SecondaryProperty" into _SecondaryProperty. The cached list is shared by every caller.
        /// </summary>
        public List<int> SecondaryProperty
        {
            get
            {
                if (_SecondaryProperty == null)
                {
                    _SecondaryProperty = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oSecondaryProperty;
                        Object _iSecondaryPropertyInd;
                        d.TryGetValue("SecondaryProperty", out _iSecondaryPropertyInd);
                        _oSecondaryProperty = _iSecondaryPropertyInd as Dictionary<Object, Object>;

                        if (_oSecondaryProperty != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oSecondaryProperty)
                            {
                                // Values pass through Convert.ToInt32, so an entry 3→1.5 is stored
                                // at index 2 as the value 2 after rounding to even, provided
                                // entries 1 and 2 were inserted before it.
                                _SecondaryProperty.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _SecondaryProperty;
            }
        }
        #endregion

        #region SkillId | Table request
        public int SkillId
        {
            get
            {
                int _SkillId = 0;
                if (d != null)
                {
                    Object _iSkillId;
                    d.TryGetValue("SkillId", out _iSkillId);
                    // Each access costs one hash lookup and one conversion. A caller that reads
                    // this inside a loop repeats that work on every pass, because nothing is
                    // stored between reads.
                    _SkillId = _iSkillId == null ? 0 : Convert.ToInt32(_iSkillId); // null check
                }

                return _SkillId;
            }
        }
        #endregion

        #region ResourceUi | Table request
        public string ResourceUi
        {
            get
            {
                string _ResourceUi = null;
                if (d != null)
                {
                    Object _iResourceUi;
                    d.TryGetValue("ResourceUi", out _iResourceUi);
                    // This direct cast, unlike the as cast used by the list properties, throws
                    // InvalidCastException when the stored value is not a string, for example a
                    // boxed int 12 stored under this key.
                    _ResourceUi = _iResourceUi == null ? string.Empty : (string) _iResourceUi; // null check
                }

                // Covers the path where d is null and the local is never reassigned, so this
                // property returns a string in every case that does not throw. A missing key also
                // ends as string.Empty through the line above.
                return _ResourceUi == null ? string.Empty : _ResourceUi; // null check
            }
        }
        #endregion

        #region Realm | Table request
        public int Realm
        {
            get
            {
                int _Realm = 0;
                if (d != null)
                {
                    Object _iRealm;
                    d.TryGetValue("Realm", out _iRealm);
                    // Integer parsing of a string value accepts leading and trailing white space,
                    // so " 3 " converts to 3, but "3 4" throws FormatException.
                    _Realm = _iRealm == null ? 0 : Convert.ToInt32(_iRealm); // null check
                }

                return _Realm;
            }
        }
        #endregion

        #region PvpHp | Table request
        public int PvpHp
        {
            get
            {
                int _PvpHp = 0;
                if (d != null)
                {
                    Object _iPvpHp;
                    d.TryGetValue("PvpHp", out _iPvpHp);
                    // No clamping is applied, so a stored -5 comes back as -5 and callers must
                    // handle negative values themselves.
                    _PvpHp = _iPvpHp == null ? 0 : Convert.ToInt32(_iPvpHp); // null check
                }

                return _PvpHp;
            }
        }
        #endregion

        #region Y | Table request
        public int Y
        {
            get
            {
                int _Y = 0;
                if (d != null)
                {
                    Object _iY;
                    d.TryGetValue("Y", out _iY);
                    _Y = _iY == null ? 0 : Convert.ToInt32(_iY); // null check
                }

                return _Y;
            }
        }
        #endregion

        #region ApPercent | Table request
        public int ApPercent
        {
            get
            {
                int _ApPercent = 0;
                if (d != null)
                {
                    Object _iApPercent;
                    d.TryGetValue("ApPercent", out _iApPercent);
                    // A boxed float 9.99f converts to 10 because Convert.ToInt32 rounds rather
                    // than truncates; an explicit (int) cast would give 9.
                    _ApPercent = _iApPercent == null ? 0 : Convert.ToInt32(_iApPercent); // null check
                }

                return _ApPercent;
            }
        }
        #endregion

        #region Sp | Table request
        public int Sp
        {
            get
            {
                int _Sp = 0;
                if (d != null)
                {
                    Object _iSp;
                    d.TryGetValue("Sp", out _iSp);
                    _Sp = _iSp == null ? 0 : Convert.ToInt32(_iSp); // null check
                }

                return _Sp;
            }
        }
        #endregion

        #region PriorityDamege | Table request
        public int PriorityDamege
        {
            get
            {
                int _PriorityDamege = 0;
                if (d != null)
                {
                    Object _iPriorityDamege;
                    d.TryGetValue("PriorityDamege", out _iPriorityDamege);
                    // A boxed decimal follows the same round-half-to-even rule: 4.5m gives 4 and
                    // 5.5m gives 6.
                    _PriorityDamege = _iPriorityDamege == null ? 0 : Convert.ToInt32(_iPriorityDamege); // null check
                }

                return _PriorityDamege;
            }
        }
        #endregion

        #region Rp | Table request
        public int Rp
        {
            get
            {
                int _Rp = 0;
                if (d != null)
                {
                    Object _iRp;
                    d.TryGetValue("Rp", out _iRp);
                    _Rp = _iRp == null ? 0 : Convert.ToInt32(_iRp); // null check
                }

                return _Rp;
            }
        }
        #endregion

        #region ShakeType | Table request
        public string ShakeType
        {
            get
            {
                string _ShakeType = null;
                if (d != null)
                {
                    Object _iShakeType;
                    d.TryGetValue("ShakeType", out _iShakeType);
                    // A null stored under the key counts the same as a missing key and gives
                    // string.Empty. An empty string stored there also gives string.Empty, so the
                    // two cases cannot be told apart.
                    _ShakeType = _iShakeType == null ? string.Empty : (string) _iShakeType; // null check
                }

                return _ShakeType == null ? string.Empty : _ShakeType; // null check
            }
        }
        #endregion

        #region FixedDamageData | Table request
        public int FixedDamageData
        {
            get
            {
                int _FixedDamageData = 0;
                if (d != null)
                {
                    Object _iFixedDamageData;
                    d.TryGetValue("FixedDamageData", out _iFixedDamageData);
                    // Reads only "FixedDamageData". The FixedDamageDataAdd property reads its own
                    // key, and neither getter falls back to the other when its key is absent.
                    _FixedDamageData = _iFixedDamageData == null ? 0 : Convert.ToInt32(_iFixedDamageData); // null check
                }

                return _FixedDamageData;
            }
        }
        #endregion

        #region TileSize | Table request
        public int TileSize
        {
            get
            {
                int _TileSize = 0;
                if (d != null)
                {
                    Object _iTileSize;
                    d.TryGetValue("TileSize", out _iTileSize);
                    // A string such as "2.0" is not a valid integer and throws FormatException,
                    // while a boxed double 2.0 converts to 2. The stored type decides which of
                    // these happens.
                    _TileSize = _iTileSize == null ? 0 : Convert.ToInt32(_iTileSize); // null check
                }

                return _TileSize;
            }
        }
        #endregion

        #region Param | Table request
        public List<int> Param
        {
            get
            {
                // A row with no "Param" table yields an empty list with Count 0, never null, so
                // callers can loop over the result without a null test.
                if (_Param == null)
                {
                    _Param = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oParam;
                        Object _iParamInd;
                        d.TryGetValue("Param", out _iParamInd);
                        _oParam = _iParamInd as Dictionary<Object, Object>;

                        if (_oParam != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oParam)
                            {
                                // Values are converted one at a time inside the loop. With entries
                                // 1→4 and then 2→"x", index 0 receives 4, Convert.ToInt32("x")
                                // throws FormatException, and later reads return the cached [4].
                                _Param.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _Param;
            }
        }
        #endregion

        #region UpgradeExp | Table request
        public int UpgradeExp
        {
            get
            {
                int _UpgradeExp = 0;
                if (d != null)
                {
                    Object _iUpgradeExp;
                    d.TryGetValue("UpgradeExp", out _iUpgradeExp);
                    // Values up to Int32.MaxValue, 2147483647, fit; a stored 2147483648 throws
                    // OverflowException.
                    _UpgradeExp = _iUpgradeExp == null ? 0 : Convert.ToInt32(_iUpgradeExp); // null check
                }

                return _UpgradeExp;
            }
        }
        #endregion

        #region ClickNum | Table request
        public int ClickNum
        {
            get
            {
                int _ClickNum = 0;
                if (d != null)
                {
                    Object _iClickNum;
                    d.TryGetValue("ClickNum", out _iClickNum);
                    // A boxed char converts to its character code, so a stored char '5' becomes
                    // 53, not 5. Only a numeric type or a string gives the digit value.
                    _ClickNum = _iClickNum == null ? 0 : Convert.ToInt32(_iClickNum); // null check
                }

                return _ClickNum;
            }
        }
        #endregion

        #region FixedDamageDataAdd | Table request
        /// <summary>
        /// Reads only its own key. An absent entry gives 0 here even when FixedDamageData holds a
        /// value.
        /// </summary>
        public int FixedDamageDataAdd
        {
            get
            {
                int _FixedDamageDataAdd = 0;
                if (d != null)
                {
                    Object _iFixedDamageDataAdd;
                    d.TryGetValue("FixedDamageDataAdd", out _iFixedDamageDataAdd);
                    _FixedDamageDataAdd = _iFixedDamageDataAdd == null ? 0 : Convert.ToInt32(_iFixedDamageDataAdd); // null check
                }

                return _FixedDamageDataAdd;
            }
        }
        #endregion

        #region Stand | Table request
        public int Stand
        {
            get
            {
                int _Stand = 0;
                if (d != null)
                {
                    Object _iStand;
                    d.TryGetValue("Stand", out _iStand);
                    _Stand = _iStand == null ? 0 : Convert.ToInt32(_iStand); // null check
                }

                return _Stand;
            }
        }
        #endregion

        #region Hp | Table request
        public int Hp
        {
            get
            {
                int _Hp = 0;
                if (d != null)
                {
                    Object _iHp;
                    d.TryGetValue("Hp", out _iHp);
                    _Hp = _iHp == null ? 0 : Convert.ToInt32(_iHp); // null check
                }

                return _Hp;
            }
        }
        #endregion

        #region ProducterResType | Table request
        public int ProducterResType
        {
            get
            {
                int _ProducterResType = 0;
                if (d != null)
                {
                    Object _iProducterResType;
                    d.TryGetValue("ProducterResType", out _iProducterResType);
                    // A missing key never throws here: TryGetValue reports failure through a
                    // return value that is not used and leaves the out value null, which the next
                    // line maps to 0.
                    _ProducterResType = _iProducterResType == null ? 0 : Convert.ToInt32(_iProducterResType); // null check
                }

                return _ProducterResType;
            }
        }
        #endregion

        #region HealRate | Table request
        /// <summary>
        /// Reads only "HealRate". HealRatePerLevel reads a separate key, and no getter in this
        /// class combines the two.
        /// </summary>
        public int HealRate
        {
            get
            {
                int _HealRate = 0;
                if (d != null)
                {
                    Object _iHealRate;
                    d.TryGetValue("HealRate", out _iHealRate);
                    _HealRate = _iHealRate == null ? 0 : Convert.ToInt32(_iHealRate); // null check
                }

                return _HealRate;
            }
        }
        #endregion

        #region ArcherTower | Table request
        public int ArcherTower
        {
            get
            {
                int _ArcherTower = 0;
                if (d != null)
                {
                    Object _iArcherTower;
                    d.TryGetValue("ArcherTower", out _iArcherTower);
                    _ArcherTower = _iArcherTower == null ? 0 : Convert.ToInt32(_iArcherTower); // null check
                }

                return _ArcherTower;
            }
        }
        #endregion

        #region ItemType | Table request
        public string ItemType
        {
            get
            {
                string _ItemType = null;
                if (d != null)
                {
                    Object _iItemType;
                    d.TryGetValue("ItemType", out _iItemType);
                    // Only a value whose runtime type is string passes the cast. A boxed char 'A'
                    // or a boxed int throws InvalidCastException, even though either could be
                    // shown as text.
                    _ItemType = _iItemType == null ? string.Empty : (string) _iItemType; // null check
                }

                return _ItemType == null ? string.Empty : _ItemType; // null check
            }
        }
        #endregion

        #region Reward | Table request
        public int Reward
        {
            get
            {
                int _Reward = 0;
                if (d != null)
                {
                    Object _iReward;
                    d.TryGetValue("Reward", out _iReward);
                    _Reward = _iReward == null ? 0 : Convert.ToInt32(_iReward); // null check
                }

                return _Reward;
            }
        }
        #endregion

        #region TownHalllv | Table request
        public int TownHalllv
        {
            get
            {
                int _TownHalllv = 0;
                if (d != null)
                {
                    Object _iTownHalllv;
                    d.TryGetValue("TownHalllv", out _iTownHalllv);
                    _TownHalllv = _iTownHalllv == null ? 0 : Convert.ToInt32(_iTownHalllv); // null check
                }

                return _TownHalllv;
            }
        }
        #endregion

        #region cost_soul | Table request
        public int cost_soul
        {
            get
            {
                int _cost_soul = 0;
                if (d != null)
                {
                    Object _icost_soul;
                    d.TryGetValue("cost_soul", out _icost_soul);
                    // Like the other scalar getters, the result is not stored. Two reads with d
                    // changed in between can return different costs.
                    _cost_soul = _icost_soul == null ? 0 : Convert.ToInt32(_icost_soul); // null check
                }

                return _cost_soul;
            }
        }
        #endregion

        #region Vip1Dis | Table request
        public int Vip1Dis
        {
            get
            {
                int _Vip1Dis = 0;
                if (d != null)
                {
                    Object _iVip1Dis;
                    d.TryGetValue("Vip1Dis", out _iVip1Dis);
                    _Vip1Dis = _iVip1Dis == null ? 0 : Convert.ToInt32(_iVip1Dis); // null check
                }

                return _Vip1Dis;
            }
        }
        #endregion

        #region HeroTower | Table request
        public int HeroTower
        {
            get
            {
                int _HeroTower = 0;
                if (d != null)
                {
                    Object _iHeroTower;
                    d.TryGetValue("HeroTower", out _iHeroTower);
                    _HeroTower = _iHeroTower == null ? 0 : Convert.ToInt32(_iHeroTower); // null check
                }

                return _HeroTower;
            }
        }
        #endregion

        #region DesignerName | Table request
        public string DesignerName
        {
            get
            {
                string _DesignerName = null;
                if (d != null)
                {
                    Object _iDesignerName;
                    d.TryGetValue("DesignerName", out _iDesignerName);
                    // A row in which d has the key with a null value and a row without the key
                    // both return string.Empty.
                    _DesignerName = _iDesignerName == null ? string.Empty : (string) _iDesignerName; // null check
                }

                return _DesignerName == null ? string.Empty : _DesignerName; // null check
            }
        }
        #endregion

        #region GongSu | Table request
        public int GongSu
        {
            get
            {
                int _GongSu = 0;
                if (d != null)
                {
                    Object _iGongSu;
                    d.TryGetValue("GongSu", out _iGongSu);
                    _GongSu = _iGongSu == null ? 0 : Convert.ToInt32(_iGongSu); // null check
                }

                return _GongSu;
            }
        }
        #endregion

        #region ProducterTime | Table request
        public int ProducterTime
        {
            get
            {
                int _ProducterTime = 0;
                if (d != null)
                {
                    Object _iProducterTime;
                    d.TryGetValue("ProducterTime", out _iProducterTime);
                    _ProducterTime = _iProducterTime == null ? 0 : Convert.ToInt32(_iProducterTime); // null check
                }

                return _ProducterTime;
            }
        }
        #endregion

        #region AttackDistance | Table request
        public int AttackDistance
        {
            get
            {
                int _AttackDistance = 0;
                if (d != null)
                {
                    Object _iAttackDistance;
                    d.TryGetValue("AttackDistance", out _iAttackDistance);
                    _AttackDistance = _iAttackDistance == null ? 0 : Convert.ToInt32(_iAttackDistance); // null check
                }

                return _AttackDistance;
            }
        }
        #endregion

        #region ID | Table request
        public int ID
        {
            get
            {
                int _ID = 0;
                if (d != null)
                {
                    Object _iID;
                    d.TryGetValue("ID", out _iID);
                    // Reads "ID", not "Id". With a row holding {"ID": 9}, this returns 9 while Id
                    // returns 0.
                    _ID = _iID == null ? 0 : Convert.ToInt32(_iID); // null check
                }

                return _ID;
            }
        }
        #endregion

        #region UpgradeResType | Table request
        public int UpgradeResType
        {
            get
            {
                int _UpgradeResType = 0;
                if (d != null)
                {
                    Object _iUpgradeResType;
                    d.TryGetValue("UpgradeResType", out _iUpgradeResType);
                    _UpgradeResType = _iUpgradeResType == null ? 0 : Convert.ToInt32(_iUpgradeResType); // null check
                }

                return _UpgradeResType;
            }
        }
        #endregion

        #region Att | Table request
        public int Att
        {
            get
            {
                int _Att = 0;
                if (d != null)
                {
                    Object _iAtt;
                    d.TryGetValue("Att", out _iAtt);
                    _Att = _iAtt == null ? 0 : Convert.ToInt32(_iAtt); // null check
                }

                return _Att;
            }
        }
        #endregion

        #region BuildHp | Table request
        public int BuildHp
        {
            get
            {
                int _BuildHp = 0;
                if (d != null)
                {
                    Object _iBuildHp;
                    d.TryGetValue("BuildHp", out _iBuildHp);
                    _BuildHp = _iBuildHp == null ? 0 : Convert.ToInt32(_iBuildHp); // null check
                }

                return _BuildHp;
            }
        }
        #endregion

        #region AttackEffect | Table request
        public string AttackEffect
        {
            get
            {
                string _AttackEffect = null;
                if (d != null)
                {
                    Object _iAttackEffect;
                    d.TryGetValue("AttackEffect", out _iAttackEffect);
                    _AttackEffect = _iAttackEffect == null ? string.Empty : (string) _iAttackEffect; // null check
                }

                return _AttackEffect == null ? string.Empty : _AttackEffect; // null check
            }
        }
        #endregion

        #region Vip2Dis | Table request
        /// <summary>
        /// A separate key from Vip1Dis; each of the two returns 0 on its own when its key is
        /// absent.
        /// </summary>
        public int Vip2Dis
        {
            get
            {
                int _Vip2Dis = 0;
                if (d != null)
                {
                    Object _iVip2Dis;
                    d.TryGetValue("Vip2Dis", out _iVip2Dis);
                    _Vip2Dis = _iVip2Dis == null ? 0 : Convert.ToInt32(_iVip2Dis); // null check
                }

                return _Vip2Dis;
            }
        }
        #endregion

        #region JiNengFanWei | Table request
        public int JiNengFanWei
        {
            get
            {
                int _JiNengFanWei = 0;
                if (d != null)
                {
                    Object _iJiNengFanWei;
                    d.TryGetValue("JiNengFanWei", out _iJiNengFanWei);
                    _JiNengFanWei = _iJiNengFanWei == null ? 0 : Convert.ToInt32(_iJiNengFanWei); // null check
                }

                return _JiNengFanWei;
            }
        }
        #endregion

        #region PassiveSkillDataAdd | Table request
        public int PassiveSkillDataAdd
        {
            get
            {
                int _PassiveSkillDataAdd = 0;
                if (d != null)
                {
                    Object _iPassiveSkillDataAdd;
                    d.TryGetValue("PassiveSkillDataAdd", out _iPassiveSkillDataAdd);
                    // This int is read from its own key and is unrelated to the PassiveSkillData
                    // list. A nested table stored under "PassiveSkillDataAdd" would make
                    // Convert.ToInt32 throw InvalidCastException.
                    _PassiveSkillDataAdd = _iPassiveSkillDataAdd == null ? 0 : Convert.ToInt32(_iPassiveSkillDataAdd); // null check
                }

                return _PassiveSkillDataAdd;
            }
        }
        #endregion

        #region TypeParam1Data | Table request
        /// <summary>
        /// Independent of the TypeParam list: it reads the key "TypeParam1Data" and does not look
        /// at element 0 of TypeParam.
        /// </summary>
        public int TypeParam1Data
        {
            get
            {
                int _TypeParam1Data = 0;
                if (d != null)
                {
                    Object _iTypeParam1Data;
                    d.TryGetValue("TypeParam1Data", out _iTypeParam1Data);
                    _TypeParam1Data = _iTypeParam1Data == null ? 0 : Convert.ToInt32(_iTypeParam1Data); // null check
                }

                return _TypeParam1Data;
            }
        }
        #endregion

        #region MaxCount | Table request
        public int MaxCount
        {
            get
            {
                int _MaxCount = 0;
                if (d != null)
                {
                    Object _iMaxCount;
                    d.TryGetValue("MaxCount", out _iMaxCount);
                    _MaxCount = _iMaxCount == null ? 0 : Convert.ToInt32(_iMaxCount); // null check
                }

                return _MaxCount;
            }
        }
        #endregion

        #region PassiveSkillData | Table request
        /// <summary>
        /// Built once into _PassiveSkillData. Entries 1→100, 2→200 and 3→300, enumerated in that
        /// order, give [100, 200, 300], so index i holds the value of key i+1.
        /// </summary>
        public List<int> PassiveSkillData
        {
            get
            {
                if (_PassiveSkillData == null)
                {
                    _PassiveSkillData = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oPassiveSkillData;
                        Object _iPassiveSkillDataInd;
                        d.TryGetValue("PassiveSkillData", out _iPassiveSkillDataInd);
                        _oPassiveSkillData = _iPassiveSkillDataInd as Dictionary<Object, Object>;

                        if (_oPassiveSkillData != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oPassiveSkillData)
                            {
                                _PassiveSkillData.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _PassiveSkillData;
            }
        }
        #endregion

        #region PriorityTarget | Table request
        public string PriorityTarget
        {
            get
            {
                string _PriorityTarget = null;
                if (d != null)
                {
                    Object _iPriorityTarget;
                    d.TryGetValue("PriorityTarget", out _iPriorityTarget);
                    // Returned as text, while TargetType, TargetBase and TargetDesc return ints; a
                    // numeric value stored under this key throws on the cast instead of
                    // converting.
                    _PriorityTarget = _iPriorityTarget == null ? string.Empty : (string) _iPriorityTarget; // null check
                }

                return _PriorityTarget == null ? string.Empty : _PriorityTarget; // null check
            }
        }
        #endregion

        #region intervaltime | Table request
        public int intervaltime
        {
            get
            {
                int _intervaltime = 0;
                if (d != null)
                {
                    Object _iintervaltime;
                    d.TryGetValue("intervaltime", out _iintervaltime);
                    _intervaltime = _iintervaltime == null ? 0 : Convert.ToInt32(_iintervaltime); // null check
                }

                return _intervaltime;
            }
        }
        #endregion

        #region Process | Table request
        public int Process
        {
            get
            {
                int _Process = 0;
                if (d != null)
                {
                    Object _iProcess;
                    d.TryGetValue("Process", out _iProcess);
                    _Process = _iProcess == null ? 0 : Convert.ToInt32(_iProcess); // null check
                }

                return _Process;
            }
        }
        #endregion

        #region ApMultiAdd | Table request
        public int ApMultiAdd
        {
            get
            {
                int _ApMultiAdd = 0;
                if (d != null)
                {
                    Object _iApMultiAdd;
                    d.TryGetValue("ApMultiAdd", out _iApMultiAdd);
                    _ApMultiAdd = _iApMultiAdd == null ? 0 : Convert.ToInt32(_iApMultiAdd); // null check
                }

                return _ApMultiAdd;
            }
        }
        #endregion

        #region ProductionSpeed | Table request
        public int ProductionSpeed
        {
            get
            {
                int _ProductionSpeed = 0;
                if (d != null)
                {
                    Object _iProductionSpeed;
                    d.TryGetValue("ProductionSpeed", out _iProductionSpeed);
                    _ProductionSpeed = _iProductionSpeed == null ? 0 : Convert.ToInt32(_iProductionSpeed); // null check
                }

                return _ProductionSpeed;
            }
        }
        #endregion

        #region Value | Table request
        public int Value
        {
            get
            {
                int _Value = 0;
                if (d != null)
                {
                    Object _iValue;
                    d.TryGetValue("Value", out _iValue);
                    // Reads the row key "Value". It has no link to the Value of the KeyValuePair
                    // entries that the list getters enumerate.
                    _Value = _iValue == null ? 0 : Convert.ToInt32(_iValue); // null check
                }

                return _Value;
            }
        }
        #endregion

        #region ChangeColor | Table request
        public int ChangeColor
        {
            get
            {
                int _ChangeColor = 0;
                if (d != null)
                {
                    Object _iChangeColor;
                    d.TryGetValue("ChangeColor", out _iChangeColor);
                    _ChangeColor = _iChangeColor == null ? 0 : Convert.ToInt32(_iChangeColor); // null check
                }

                return _ChangeColor;
            }
        }
        #endregion

        #region BeHitEffect | Table request
        public string BeHitEffect
        {
            get
            {
                string _BeHitEffect = null;
                if (d != null)
                {
                    Object _iBeHitEffect;
                    d.TryGetValue("BeHitEffect", out _iBeHitEffect);
                    _BeHitEffect = _iBeHitEffect == null ? string.Empty : (string) _iBeHitEffect; // null check
                }

                return _BeHitEffect == null ? string.Empty : _BeHitEffect; // null check
            }
        }
        #endregion

        #region TargetBase | Table request
        public int TargetBase
        {
            get
            {
                int _TargetBase = 0;
                if (d != null)
                {
                    Object _iTargetBase;
                    d.TryGetValue("TargetBase", out _iTargetBase);
                    _TargetBase = _iTargetBase == null ? 0 : Convert.ToInt32(_iTargetBase); // null check
                }

                return _TargetBase;
            }
        }
        #endregion

        #region NPCType | Table request
        public int NPCType
        {
            get
            {
                int _NPCType = 0;
                if (d != null)
                {
                    Object _iNPCType;
                    d.TryGetValue("NPCType", out _iNPCType);
                    _NPCType = _iNPCType == null ? 0 : Convert.ToInt32(_iNPCType); // null check
                }

                return _NPCType;
            }
        }
        #endregion

        #region Resource | Table request
        public string Resource
        {
            get
            {
                string _Resource = null;
                if (d != null)
                {
                    Object _iResource;
                    d.TryGetValue("Resource", out _iResource);
                    // The stored string is returned as is, with no trimming or other change, so "
                    // a " comes back with its spaces.
                    _Resource = _iResource == null ? string.Empty : (string) _iResource; // null check
                }

                return _Resource == null ? string.Empty : _Resource; // null check
            }
        }
        #endregion

        #region HeroAp | Table request
        public int HeroAp
        {
            get
            {
                int _HeroAp = 0;
                if (d != null)
                {
                    Object _iHeroAp;
                    d.TryGetValue("HeroAp", out _iHeroAp);
                    _HeroAp = _iHeroAp == null ? 0 : Convert.ToInt32(_iHeroAp); // null check
                }

                return _HeroAp;
            }
        }
        #endregion

        #region Basilisk | Table request
        public int Basilisk
        {
            get
            {
                int _Basilisk = 0;
                if (d != null)
                {
                    Object _iBasilisk;
                    d.TryGetValue("Basilisk", out _iBasilisk);
                    _Basilisk = _iBasilisk == null ? 0 : Convert.ToInt32(_iBasilisk); // null check
                }

                return _Basilisk;
            }
        }
        #endregion

        #region Note | Table request
        public string Note
        {
            get
            {
                string _Note = null;
                if (d != null)
                {
                    Object _iNote;
                    d.TryGetValue("Note", out _iNote);
                    // Like the other string getters, this never yields null unless it throws, so
                    // callers can call string methods on the result without a null test.
                    _Note = _iNote == null ? string.Empty : (string) _iNote; // null check
                }

                return _Note == null ? string.Empty : _Note; // null check
            }
        }
        #endregion

        #region YiSu | Table request
        public int YiSu
        {
            get
            {
                int _YiSu = 0;
                if (d != null)
                {
                    Object _iYiSu;
                    d.TryGetValue("YiSu", out _iYiSu);
                    _YiSu = _iYiSu == null ? 0 : Convert.ToInt32(_iYiSu); // null check
                }

                return _YiSu;
            }
        }
        #endregion

        #region BuildingName | Table request
        public string BuildingName
        {
            get
            {
                string _BuildingName = null;
                if (d != null)
                {
                    Object _iBuildingName;
                    d.TryGetValue("BuildingName", out _iBuildingName);
                    _BuildingName = _iBuildingName == null ? string.Empty : (string) _iBuildingName; // null check
                }

                return _BuildingName == null ? string.Empty : _BuildingName; // null check
            }
        }
        #endregion

        #region Level | Table request
        public int Level
        {
            get
            {
                int _Level = 0;
                if (d != null)
                {
                    Object _iLevel;
                    d.TryGetValue("Level", out _iLevel);
                    // A level stored as the string "10" and one stored as the number 10 both give
                    // 10, because Convert.ToInt32 parses strings and converts numbers alike.
                    _Level = _iLevel == null ? 0 : Convert.ToInt32(_iLevel); // null check
                }

                return _Level;
            }
        }
        #endregion

        #region DataAdd | Table request
        public List<float> DataAdd
        {
            get
            {
                // Cached in _DataAdd after the first read, in the same way as the int lists; later
                // changes to d do not reach this list.
                if (_DataAdd == null)
                {
                    _DataAdd = new List<float>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oDataAdd;
                        Object _iDataAddInd;
                        d.TryGetValue("DataAdd", out _iDataAddInd);
                        _oDataAdd = _iDataAddInd as Dictionary<Object, Object>;

                        if (_oDataAdd != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oDataAdd)
                            {
                                // Convert.ToSingle narrows doubles to float precision, so 0.1 is
                                // stored as the nearest float, about 0.100000001. A double beyond
                                // the float range becomes infinity rather than throwing.
                                _DataAdd.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToSingle(ele.Value));
                            }
                        }

                    }
                }
                    
                return _DataAdd;
            }
        }
        #endregion

        #region SkillMusic | Table request
        public string SkillMusic
        {
            get
            {
                string _SkillMusic = null;
                if (d != null)
                {
                    Object _iSkillMusic;
                    d.TryGetValue("SkillMusic", out _iSkillMusic);
                    _SkillMusic = _iSkillMusic == null ? string.Empty : (string) _iSkillMusic; // null check
                }

                return _SkillMusic == null ? string.Empty : _SkillMusic; // null check
            }
        }
        #endregion

        #region Data | Table request
        public List<float> Data
        {
            get
            {
                // Cached in _Data on first read; the same list object is returned on every later
                // read.
                if (_Data == null)
                {
                    _Data = new List<float>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oData;
                        Object _iDataInd;
                        d.TryGetValue("Data", out _iDataInd);
                        _oData = _iDataInd as Dictionary<Object, Object>;

                        if (_oData != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oData)
                            {
                                // The index comes from Convert.ToInt32 of the key, so a key stored
                                // as the string "2" works the same as the number 2. A key of 1.5
                                // rounds to 2 and becomes index 1.
                                _Data.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToSingle(ele.Value));
                            }
                        }

                    }
                }
                    
                return _Data;
            }
        }
        #endregion

        #region UpgradeTime | Table request
        public int UpgradeTime
        {
            get
            {
                int _UpgradeTime = 0;
                if (d != null)
                {
                    Object _iUpgradeTime;
                    d.TryGetValue("UpgradeTime", out _iUpgradeTime);
                    _UpgradeTime = _iUpgradeTime == null ? 0 : Convert.ToInt32(_iUpgradeTime); // null check
                }

                return _UpgradeTime;
            }
        }
        #endregion

        #region UpgradeResNum | Table request
        public int UpgradeResNum
        {
            get
            {
                int _UpgradeResNum = 0;
                if (d != null)
                {
                    Object _iUpgradeResNum;
                    d.TryGetValue("UpgradeResNum", out _iUpgradeResNum);
                    _UpgradeResNum = _iUpgradeResNum == null ? 0 : Convert.ToInt32(_iUpgradeResNum); // null check
                }

                return _UpgradeResNum;
            }
        }
        #endregion

        #region buffeffect | Table request
        public string buffeffect
        {
            get
            {
                string _buffeffect = null;
                if (d != null)
                {
                    Object _ibuffeffect;
                    d.TryGetValue("buffeffect", out _ibuffeffect);
                    _buffeffect = _ibuffeffect == null ? string.Empty : (string) _ibuffeffect; // null check
                }

                return _buffeffect == null ? string.Empty : _buffeffect; // null check
            }
        }
        #endregion

        #region persisttime | Table request
        public int persisttime
        {
            get
            {
                int _persisttime = 0;
                if (d != null)
                {
                    Object _ipersisttime;
                    d.TryGetValue("persisttime", out _ipersisttime);
                    // The int conversion keeps only whole units. A stored 1.5 becomes 2, and a
                    // stored 0.4 becomes 0, which looks the same as an absent key.
                    _persisttime = _ipersisttime == null ? 0 : Convert.ToInt32(_ipersisttime); // null check
                }

                return _persisttime;
            }
        }
        #endregion

        #region TargetType | Table request
        public int TargetType
        {
            get
            {
                int _TargetType = 0;
                if (d != null)
                {
                    Object _iTargetType;
                    d.TryGetValue("TargetType", out _iTargetType);
                    _TargetType = _iTargetType == null ? 0 : Convert.ToInt32(_iTargetType); // null check
                }

                return _TargetType;
            }
        }
        #endregion

        #region bufferid | Table request
        public List<int> bufferid
        {
            get
            {
                // The list is created once and kept in _bufferid. An empty nested table gives an
                // empty list, and a table holding only key 1 gives a one-element list.
                if (_bufferid == null)
                {
                    _bufferid = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _obufferid;
                        Object _ibufferidInd;
                        d.TryGetValue("bufferid", out _ibufferidInd);
                        _obufferid = _ibufferidInd as Dictionary<Object, Object>;

                        if (_obufferid != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _obufferid)
                            {
                                // Each value is converted with Convert.ToInt32 before insertion. A
                                // value of 2.5 is stored as 2 and 3.5 as 4, so fractional ids do
                                // not survive.
                                _bufferid.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _bufferid;
            }
        }
        #endregion

        #region PassiveSkill | Table request
        public List<int> PassiveSkill
        {
            get
            {
                if (_PassiveSkill == null)
                {
                    _PassiveSkill = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oPassiveSkill;
                        Object _iPassiveSkillInd;
                        d.TryGetValue("PassiveSkill", out _iPassiveSkillInd);
                        _oPassiveSkill = _iPassiveSkillInd as Dictionary<Object, Object>;

                        if (_oPassiveSkill != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oPassiveSkill)
                            {
                                // Keys in the nested dictionary are unique, so each position is
                                // filled once. A table with keys 1 and 2 yields exactly two
                                // entries, in key order.
                                _PassiveSkill.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _PassiveSkill;
            }
        }
        #endregion

        #region HealMulti | Table request
        public int HealMulti
        {
            get
            {
                int _HealMulti = 0;
                if (d != null)
                {
                    Object _iHealMulti;
                    d.TryGetValue("HealMulti", out _iHealMulti);
                    _HealMulti = _iHealMulti == null ? 0 : Convert.ToInt32(_iHealMulti); // null check
                }

                return _HealMulti;
            }
        }
        #endregion

        #region DestoryRate | Table request
        public int DestoryRate
        {
            get
            {
                int _DestoryRate = 0;
                if (d != null)
                {
                    Object _iDestoryRate;
                    d.TryGetValue("DestoryRate", out _iDestoryRate);
                    // Returned as a plain int with no range check, so values above 100 or below 0
                    // pass through unchanged.
                    _DestoryRate = _iDestoryRate == null ? 0 : Convert.ToInt32(_iDestoryRate); // null check
                }

                return _DestoryRate;
            }
        }
        #endregion

        #region Ap | Table request
        public int Ap
        {
            get
            {
                int _Ap = 0;
                if (d != null)
                {
                    Object _iAp;
                    d.TryGetValue("Ap", out _iAp);
                    _Ap = _iAp == null ? 0 : Convert.ToInt32(_iAp); // null check
                }

                return _Ap;
            }
        }
        #endregion

        #region Itime | Table request
        public int Itime
        {
            get
            {
                int _Itime = 0;
                if (d != null)
                {
                    Object _iItime;
                    d.TryGetValue("Itime", out _iItime);
                    _Itime = _iItime == null ? 0 : Convert.ToInt32(_iItime); // null check
                }

                return _Itime;
            }
        }
        #endregion

        #region BuildingID | Table request
        public int BuildingID
        {
            get
            {
                int _BuildingID = 0;
                if (d != null)
                {
                    Object _iBuildingID;
                    d.TryGetValue("BuildingID", out _iBuildingID);
                    _BuildingID = _iBuildingID == null ? 0 : Convert.ToInt32(_iBuildingID); // null check
                }

                return _BuildingID;
            }
        }
        #endregion

        #region Output | Table request
        public int Output
        {
            get
            {
                int _Output = 0;
                if (d != null)
                {
                    Object _iOutput;
                    d.TryGetValue("Output", out _iOutput);
                    _Output = _iOutput == null ? 0 : Convert.ToInt32(_iOutput); // null check
                }

                return _Output;
            }
        }
        #endregion

        #region HealValuePerLevel | Table request
        public int HealValuePerLevel
        {
            get
            {
                int _HealValuePerLevel = 0;
                if (d != null)
                {
                    Object _iHealValuePerLevel;
                    d.TryGetValue("HealValuePerLevel", out _iHealValuePerLevel);
                    _HealValuePerLevel = _iHealValuePerLevel == null ? 0 : Convert.ToInt32(_iHealValuePerLevel); // null check
                }

                return _HealValuePerLevel;
            }
        }
        #endregion

        #region HealValue | Table request
        public int HealValue
        {
            get
            {
                int _HealValue = 0;
                if (d != null)
                {
                    Object _iHealValue;
                    d.TryGetValue("HealValue", out _iHealValue);
                    // Reads only "HealValue"; HealValuePerLevel is a separate key and is not added
                    // in here.
                    _HealValue = _iHealValue == null ? 0 : Convert.ToInt32(_iHealValue); // null check
                }

                return _HealValue;
            }
        }
        #endregion

        #region PreEffect | Table request
        public string PreEffect
        {
            get
            {
                string _PreEffect = null;
                if (d != null)
                {
                    Object _iPreEffect;
                    d.TryGetValue("PreEffect", out _iPreEffect);
                    _PreEffect = _iPreEffect == null ? string.Empty : (string) _iPreEffect; // null check
                }

                return _PreEffect == null ? string.Empty : _PreEffect; // null check
            }
        }
        #endregion

        #region Curvature | Table request
        public int Curvature
        {
            get
            {
                int _Curvature = 0;
                if (d != null)
                {
                    Object _iCurvature;
                    d.TryGetValue("Curvature", out _iCurvature);
                    _Curvature = _iCurvature == null ? 0 : Convert.ToInt32(_iCurvature); // null check
                }

                return _Curvature;
            }
        }
        #endregion

        #region FlySpeed | Table request
        public int FlySpeed
        {
            get
            {
                int _FlySpeed = 0;
                if (d != null)
                {
                    Object _iFlySpeed;
                    d.TryGetValue("FlySpeed", out _iFlySpeed);
                    _FlySpeed = _iFlySpeed == null ? 0 : Convert.ToInt32(_iFlySpeed); // null check
                }

                return _FlySpeed;
            }
        }
        #endregion

        #region MainProp | Table request
        /// <summary>
        /// Follows the same build-once pattern, stored in _MainProp. The returned list is shared,
        /// so a caller that sorts it in place changes the order every later reader sees.
        /// </summary>
        public List<int> MainProp
        {
            get
            {
                if (_MainProp == null)
                {
                    _MainProp = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oMainProp;
                        Object _iMainPropInd;
                        d.TryGetValue("MainProp", out _iMainPropInd);
                        _oMainProp = _iMainPropInd as Dictionary<Object, Object>;

                        if (_oMainProp != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oMainProp)
                            {
                                // For keys 1, 2, 3 with values 7, 0, 9 the list is [7, 0, 9]. A
                                // gap such as keys 1 and 3 throws ArgumentOutOfRangeException at
                                // key 3, because Insert(2, …) needs two existing elements.
                                _MainProp.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _MainProp;
            }
        }
        #endregion

        #region ResourceNum | Table request
        public int ResourceNum
        {
            get
            {
                int _ResourceNum = 0;
                if (d != null)
                {
                    Object _iResourceNum;
                    d.TryGetValue("ResourceNum", out _iResourceNum);
                    _ResourceNum = _iResourceNum == null ? 0 : Convert.ToInt32(_iResourceNum); // null check
                }

                return _ResourceNum;
            }
        }
        #endregion

        #region apFabs | Table request
        public int apFabs
        {
            get
            {
                int _apFabs = 0;
                if (d != null)
                {
                    Object _iapFabs;
                    d.TryGetValue("apFabs", out _iapFabs);
                    _apFabs = _iapFabs == null ? 0 : Convert.ToInt32(_iapFabs); // null check
                }

                return _apFabs;
            }
        }
        #endregion

        #region TypeParam | Table request
        public List<int> TypeParam
        {
            get
            {
                // The first read decides the cached contents. A caller that reads this before d is
                // assigned keeps an empty TypeParam for the life of the object.
                if (_TypeParam == null)
                {
                    _TypeParam = new List<int>();
                    if (d != null)
                    {
                        Dictionary<Object, Object> _oTypeParam;
                        Object _iTypeParamInd;
                        d.TryGetValue("TypeParam", out _iTypeParamInd);
                        _oTypeParam = _iTypeParamInd as Dictionary<Object, Object>;

                        if (_oTypeParam != null)
                        {
                            foreach(KeyValuePair<Object, Object> ele in _oTypeParam)
                            {
                                // Keys converted from strings work too: "1", "2" give indexes 0
                                // and 1. A key "a" throws FormatException before any value is
                                // converted.
                                _TypeParam.Insert(Convert.ToInt32(ele.Key) - 1, Convert.ToInt32(ele.Value));
                            }
                        }

                    }
                }
                    
                return _TypeParam;
            }
        }
        #endregion

        #region HealRatePerLevel | Table request
        public int HealRatePerLevel
        {
            get
            {
                int _HealRatePerLevel = 0;
                if (d != null)
                {
                    Object _iHealRatePerLevel;
                    d.TryGetValue("HealRatePerLevel", out _iHealRatePerLevel);
                    _HealRatePerLevel = _iHealRatePerLevel == null ? 0 : Convert.ToInt32(_iHealRatePerLevel); // null check
                }

                return _HealRatePerLevel;
            }
        }
        #endregion

        #region ApMulti | Table request
        public int ApMulti
        {
            get
            {
                int _ApMulti = 0;
                if (d != null)
                {
                    Object _iApMulti;
                    d.TryGetValue("ApMulti", out _iApMulti);
                    // Read independently of ApMultiAdd; this getter never combines the two keys.
                    _ApMulti = _iApMulti == null ? 0 : Convert.ToInt32(_iApMulti); // null check
                }

                return _ApMulti;
            }
        }
        #endregion

        #region MaxSkillLevel | Table request
        public int MaxSkillLevel
        {
            get
            {
                int _MaxSkillLevel = 0;
                if (d != null)
                {
                    Object _iMaxSkillLevel;
                    d.TryGetValue("MaxSkillLevel", out _iMaxSkillLevel);
                    // Returns 0 for a missing key, so a caller that uses this as an upper bound
                    // gets 0 unless the row holds the key.
                    _MaxSkillLevel = _iMaxSkillLevel == null ? 0 : Convert.ToInt32(_iMaxSkillLevel); // null check
                }

                return _MaxSkillLevel;
            }
        }
        #endregion

        #region UIAnimation | Table request
        public string UIAnimation
        {
            get
            {
                string _UIAnimation = null;
                if (d != null)
                {
                    Object _iUIAnimation;
                    d.TryGetValue("UIAnimation", out _iUIAnimation);
                    _UIAnimation = _iUIAnimation == null ? string.Empty : (string) _iUIAnimation; // null check
                }

                // A missing key and an explicit empty string both come back as string.Empty, so an
                // emptiness check is the only test callers need.
                return _UIAnimation == null ? string.Empty : _UIAnimation; // null check
            }
        }
        #endregion

        #region TargetDesc | Table request
        public int TargetDesc
        {
            get
            {
                int _TargetDesc = 0;
                if (d != null)
                {
                    Object _iTargetDesc;
                    d.TryGetValue("TargetDesc", out _iTargetDesc);
                    _TargetDesc = _iTargetDesc == null ? 0 : Convert.ToInt32(_iTargetDesc); // null check
                }

                return _TargetDesc;
            }
        }
        #endregion

        #region Giant | Table request
        public int Giant
        {
            get
            {
                int _Giant = 0;
                if (d != null)
                {
                    Object _iGiant;
                    d.TryGetValue("Giant", out _iGiant);
                    _Giant = _iGiant == null ? 0 : Convert.ToInt32(_iGiant); // null check
                }

                return _Giant;
            }
        }
        #endregion

        #region HitEffect | Table request
        public string HitEffect
        {
            get
            {
                string _HitEffect = null;
                if (d != null)
                {
                    Object _iHitEffect;
                    d.TryGetValue("HitEffect", out _iHitEffect);
                    _HitEffect = _iHitEffect == null ? string.Empty : (string) _iHitEffect; // null check
                }

                return _HitEffect == null ? string.Empty : _HitEffect; // null check
            }
        }
        #endregion

        #region ThrowEffect | Table request
        public string ThrowEffect
        {
            get
            {
                string _ThrowEffect = null;
                if (d != null)
                {
                    Object _iThrowEffect;
                    d.TryGetValue("ThrowEffect", out _iThrowEffect);
                    _ThrowEffect = _iThrowEffect == null ? string.Empty : (string) _iThrowEffect; // null check
                }

                // Same pattern as HitEffect, under its own key "ThrowEffect"; a missing entry
                // gives string.Empty and a non-string value throws InvalidCastException.
                return _ThrowEffect == null ? string.Empty : _ThrowEffect; // null check
            }
        }
        #endregion

        /// <summary>
        /// Caches for the list properties. Each holds null until its getter first runs, then keeps
        /// the built list for the life of the object, and the getters return these instances
        /// directly.
        /// </summary>
        private List<int> _GoodNum;
        private List<int> _SecondaryProperty;
        private List<int> _Param;
        private List<int> _PassiveSkillData;
        private List<float> _DataAdd;
        private List<float> _Data;
        private List<int> _bufferid;
        private List<int> _PassiveSkill;
        private List<int> _MainProp;
        private List<int> _TypeParam;
        private List<int> _GoodType;
        private List<int> _DescParam;
        private List<int> _BuffEffectType;
    }
    #endregion
}
