public partial class Config {
  public partial class SkillConfig{
      /// <summary>
      /// Built lazily from the nested dictionary under "DescParam" on first read and stored in
      /// _DescParam. Later reads return that same list object, so edits a caller makes to it
      /// persist on this SkillConfig.
      /// </summary>
      public System.Collections.Generic.List<int> DescParam {
        get {
              if (_DescParam != null)
              {
                  return _DescParam;
              }
              _DescParam = new System.Collections.Generic.List<int>();
              // If d is null, or the key is missing or not a Dictionary<object, object>, the
              // cached result is an empty list that is never rebuilt, even if d changes later.
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("DescParam", out value);
              
                  // This local d shadows the field only inside this block; it holds the nested
                  // dictionary, not the row.
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          // Each key is a 1-based position, so key 1 lands at index 0. List.Insert
                          // accepts only an index up to the current count: keys arriving 1, 2, 3
                          // give [v1, v2, v3], while key 2 arriving first into the empty list
                          // makes Insert throw ArgumentOutOfRangeException.
                          _DescParam.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                      }
                  }
              }

              return _DescParam;
          }
      }
      /// <summary>
      /// Int properties read d on every access with no caching. A null d or a missing key gives 0,
      /// because TryGetValue leaves obj null; otherwise Convert.ToInt32 converts the stored object.
      /// </summary>
      public int FlySpeed {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("FlySpeed", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Convert.ToInt32 rounds a stored floating-point value to the nearest integer with ties to
      /// even, so 2.5 reads as 2 and 3.5 reads as 4.
      /// </summary>
      public int Curvature {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Curvature", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// A numeric string such as "12" parses to 12, while a non-numeric string makes
      /// Convert.ToInt32 throw FormatException.
      /// </summary>
      public int Stand {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Stand", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// A stored bool converts to 1 for true and 0 for false.
      /// </summary>
      public int TargetType {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("TargetType", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// A value beyond the int range makes Convert.ToInt32 throw OverflowException instead of
      /// wrapping.
      /// </summary>
      public int Realm {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Realm", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// An explicit 0 in the row and an absent key both read as 0 here.
      /// </summary>
      public int MaxCount {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("MaxCount", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Each read repeats the dictionary lookup and conversion, so a caller reading this in a loop
      /// pays that cost every time.
      /// </summary>
      public int Cost {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Cost", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Same lazy, cached list build as DescParam, but from the "TypeParam" entry; the list
      /// belongs to this SkillConfig instance.
      /// </summary>
      public System.Collections.Generic.List<int> TypeParam {
        get {
              if (_TypeParam != null)
              {
                  return _TypeParam;
              }
              _TypeParam = new System.Collections.Generic.List<int>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("TypeParam", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          _TypeParam.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                      }
                  }
              }

              return _TypeParam;
          }
      }
      /// <summary>
      /// A plain int lookup, separate from the TypeParam list and its cache.
      /// </summary>
      public int TypeParam1Data {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("TypeParam1Data", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int Output {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Output", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Returned as stored, with no scaling or range check, so a row value of 150 reads as 150.
      /// </summary>
      public int ApPercent {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("ApPercent", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// The lookup key is the string "apFabs" exactly as written, including its lower-case first
      /// letter.
      /// </summary>
      public int apFabs {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("apFabs", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// ApMulti and ApMultiAdd are separate keys, and these getters do not combine them.
      /// </summary>
      public int ApMulti {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("ApMulti", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int ApMultiAdd {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("ApMultiAdd", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// HealRate and HealRatePerLevel, like HealValue and HealValuePerLevel below, are independent
      /// lookups; nothing here adds a per-level amount to a base.
      /// </summary>
      public int HealRate {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("HealRate", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int HealRatePerLevel {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("HealRatePerLevel", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int HealValue {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("HealValue", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int HealValuePerLevel {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("HealValuePerLevel", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Another uncached int read; a missing "HealMulti" key gives 0.
      /// </summary>
      public int HealMulti {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("HealMulti", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int HealMultiAdd {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("HealMultiAdd", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// FixedDamageData and FixedDamageDataAdd are returned separately, and each is 0 when absent.
      /// </summary>
      public int FixedDamageData {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("FixedDamageData", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int FixedDamageDataAdd {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("FixedDamageDataAdd", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Ptime and Itime come back as whole numbers; if the row stores a fraction, Convert.ToInt32
      /// rounds it.
      /// </summary>
      public int Ptime {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Ptime", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int Itime {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Itime", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Lazy list from the "PassiveSkill" entry with the same 1-based key placement; it is empty
      /// when the entry is absent.
      /// </summary>
      public System.Collections.Generic.List<int> PassiveSkill {
        get {
              if (_PassiveSkill != null)
              {
                  return _PassiveSkill;
              }
              _PassiveSkill = new System.Collections.Generic.List<int>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("PassiveSkill", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          _PassiveSkill.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                      }
                  }
              }

              return _PassiveSkill;
          }
      }
      /// <summary>
      /// Built independently of PassiveSkill, so the two lists line up by index only if the row
      /// gives both the same keys.
      /// </summary>
      public System.Collections.Generic.List<int> PassiveSkillData {
        get {
              if (_PassiveSkillData != null)
              {
                  return _PassiveSkillData;
              }
              _PassiveSkillData = new System.Collections.Generic.List<int>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("PassiveSkillData", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          _PassiveSkillData.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                      }
                  }
              }

              return _PassiveSkillData;
          }
      }
      /// <summary>
      /// A single int, not a list, unlike PassiveSkillData.
      /// </summary>
      public int PassiveSkillDataAdd {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("PassiveSkillDataAdd", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// List from the "bufferid" entry, cached in _bufferid after the first read.
      /// </summary>
      public System.Collections.Generic.List<int> bufferid {
        get {
              if (_bufferid != null)
              {
                  return _bufferid;
              }
              _bufferid = new System.Collections.Generic.List<int>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("bufferid", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          _bufferid.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                      }
                  }
              }

              return _bufferid;
          }
      }
      /// <summary>
      /// persisttime and intervaltime are plain int reads, taken from the row as stored.
      /// </summary>
      public int persisttime {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("persisttime", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int intervaltime {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("intervaltime", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// String reads never return null; a missing key gives string.Empty.
      /// </summary>
      public string buffeffect {
        get {
            string value = null;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("buffeffect", out obj);
                // A non-null value is cast with (string), so a number stored under this key makes
                // the cast throw InvalidCastException.
                value = obj != null ? (string)obj : string.Empty;
            }
            // value is still null only when d is null, and this line turns that case into
            // string.Empty as well.
            return value != null ? value : string.Empty;
        }
      }
      /// <summary>
      /// Int list built and cached like DescParam, from the "BuffEffectType" entry.
      /// </summary>
      public System.Collections.Generic.List<int> BuffEffectType {
        get {
              if (_BuffEffectType != null)
              {
                  return _BuffEffectType;
              }
              _BuffEffectType = new System.Collections.Generic.List<int>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("BuffEffectType", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          _BuffEffectType.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                      }
                  }
              }

              return _BuffEffectType;
          }
      }
      /// <summary>
      /// Float list built like DescParam from the "Data" entry, with each value converted by
      /// Convert.ToSingle.
      /// </summary>
      public System.Collections.Generic.List<float> Data {
        get {
              if (_Data != null)
              {
                  return _Data;
              }
              _Data = new System.Collections.Generic.List<float>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("Data", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          // Convert.ToSingle narrows a stored double to the nearest float, so 0.1
                          // reads as the float closest to 0.1, and an int 3 reads as 3.0.
                          _Data.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToSingle(entry.Value));
                      }
                  }
              }

              return _Data;
          }
      }
      /// <summary>
      /// A separate cached float list from "DataAdd"; it is not merged with Data.
      /// </summary>
      public System.Collections.Generic.List<float> DataAdd {
        get {
              if (_DataAdd != null)
              {
                  return _DataAdd;
              }
              _DataAdd = new System.Collections.Generic.List<float>();
              if (this.d != null) {
                  object value;
                  this.d.TryGetValue("DataAdd", out value);
              
                  System.Collections.Generic.Dictionary<object, object> d = value as System.Collections.Generic.Dictionary<object, object>;
                  if (d != null) {
                      foreach (System.Collections.Generic.KeyValuePair<object, object> entry in d) {
                          _DataAdd.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToSingle(entry.Value));
                      }
                  }
              }

              return _DataAdd;
          }
      }
      /// <summary>
      /// Hitdoing, Giant and ChangeColor are uncached int reads that default to 0.
      /// </summary>
      public int Hitdoing {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Hitdoing", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int Giant {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Giant", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      public int ChangeColor {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("ChangeColor", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
  }

  /// <summary>
  /// Gives id-indexed access to Skill rows through SDKMain.msInst.Call. The one-entry cache and the
  /// id list are static, so every _Skill instance shares them.
  /// </summary>
  public class _Skill {

      /// <summary>
      /// Returns the cached SkillConfig when id matches the last successful lookup; otherwise it
      /// fetches the row, wraps it in a new SkillConfig and makes that the cache. Reading ids 5, 5,
      /// 7, 5 makes three calls.
      /// </summary>
      public SkillConfig this[int id]{
          get {
              // 如果缓存中有，直接返回缓存中的value
              if (_cache != null && _cache._id == id)
                  return _cache;

              System.Collections.Generic.Dictionary<object, object> d  = SDKMain.msInst.Call("g_get_config", new object[]{ id, "Skill" }) as System.Collections.Generic.Dictionary<object, object>;
              // A failed lookup returns null and leaves the previous cache in place, so the next
              // read of that earlier id still hits the cache.
              if (d == null)
                  return null;

              // A fresh object per id means lists built lazily for the previous id are not carried
              // over; references that callers already hold keep pointing at the old object.
              _cache     = new SkillConfig();
              _cache.d   = d;
              _cache._id = id;
              return _cache;
          }
      }

      /// <summary>
      /// Starts null, so the first indexer read always calls out.
      /// </summary>
      private static SkillConfig                   _cache;
      private static System.Collections.Generic.List<int> _id_list;          // id:SkillConfig._id, list[id-1]:SkillConfig._id

      /// <summary>
      /// Fetched once and then kept; when the call returns null, the empty list is cached and never
      /// fetched again.
      /// </summary>
      public System.Collections.Generic.List<int> id_list {
          get {
              if (_id_list != null)
                  return _id_list;

              _id_list = new System.Collections.Generic.List<int>();
              System.Collections.Generic.Dictionary<object, object> dic = SDKMain.msInst.Call("g_get_id_list", new object[]{"Skill"}) as System.Collections.Generic.Dictionary<object, object>;
              if (dic != null) {
                  foreach (System.Collections.Generic.KeyValuePair<object, object> entry in dic) {
                      // Same 1-based placement as the SkillConfig lists: key 1 goes to index 0,
                      // and keys must arrive so that each index is at most the current count.
                      _id_list.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                  }
              }
              return _id_list;
          }
      }

      /// <summary>
      /// All state is static, so constructing more instances adds nothing.
      /// </summary>
      public _Skill() {}

  }

  /// <summary>
  /// Wraps one Setting row; _Setting's indexer assigns d and _id, and each property reads d on
  /// access.
  /// </summary>
  public class SettingConfig{
      public System.Collections.Generic.Dictionary<object, object> d;
      /// <summary>
      /// The id the row was fetched with, which the indexer compares to serve its cache; Id below
      /// instead reads the row's own "Id" value.
      /// </summary>
      public int _id;

      public int Id {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Id", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Never null: a missing key or null d gives string.Empty, and a non-string value makes the
      /// (string) cast throw InvalidCastException.
      /// </summary>
      public string Key {
        get {
            string value = null;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Key", out obj);
                value = obj != null ? (string)obj : string.Empty;
            }
            return value != null ? value : string.Empty;
        }
      }
      /// <summary>
      /// Uncached int read, with a 0 default for a missing key or null d.
      /// </summary>
      public int Value {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Value", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Same string rules as Key.
      /// </summary>
      public string Note {
        get {
            string value = null;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Note", out obj);
                value = obj != null ? (string)obj : string.Empty;
            }
            return value != null ? value : string.Empty;
        }
      }
  }

  /// <summary>
  /// Same single-entry cache and id-list scheme as _Skill, applied to the "Setting" table with its
  /// own static fields.
  /// </summary>
  public class _Setting {

      public SettingConfig this[int id]{
          get {
              // 如果缓存中有，直接返回缓存中的value
              if (_cache != null && _cache._id == id)
                  return _cache;

              // Fetches the row by id and table name; a non-dictionary result counts as missing
              // because of the as cast.
              System.Collections.Generic.Dictionary<object, object> d  = SDKMain.msInst.Call("g_get_config", new object[]{ id, "Setting" }) as System.Collections.Generic.Dictionary<object, object>;
              if (d == null)
                  return null;

              _cache     = new SettingConfig();
              _cache.d   = d;
              _cache._id = id;
              return _cache;
          }
      }

      /// <summary>
      /// Separate from _Skill's cache, so Skill and Setting lookups do not evict each other.
      /// </summary>
      private static SettingConfig                   _cache;
      private static System.Collections.Generic.List<int> _id_list;          // id:SettingConfig._id, list[id-1]:SettingConfig._id

      /// <summary>
      /// Loaded on first read from "g_get_id_list" and then kept; it is empty if that call returns
      /// null.
      /// </summary>
      public System.Collections.Generic.List<int> id_list {
          get {
              if (_id_list != null)
                  return _id_list;

              _id_list = new System.Collections.Generic.List<int>();
              System.Collections.Generic.Dictionary<object, object> dic = SDKMain.msInst.Call("g_get_id_list", new object[]{"Setting"}) as System.Collections.Generic.Dictionary<object, object>;
              if (dic != null) {
                  foreach (System.Collections.Generic.KeyValuePair<object, object> entry in dic) {
                      _id_list.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                  }
              }
              return _id_list;
          }
      }

      public _Setting() {}

  }

  /// <summary>
  /// Wraps one Exp row, filled in by _Exp's indexer.
  /// </summary>
  public class ExpConfig{
      public System.Collections.Generic.Dictionary<object, object> d;
      public int _id;

      public int Id {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("Id", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
      /// <summary>
      /// Uncached int read; 0 when the row lacks "UpgradeExp" or d is null.
      /// </summary>
      public int UpgradeExp {
        get {
            int value = 0;
            if (this.d != null) {
                object obj;
                this.d.TryGetValue("UpgradeExp", out obj);
                value = obj != null ? System.Convert.ToInt32(obj) : 0;
            }
            return value;
        }
      }
  }

  /// <summary>
  /// Same scheme as _Skill and _Setting, for the "Exp" table.
  /// </summary>
  public class _Exp {

      /// <summary>
      /// Consecutive reads of one id reuse the cache, but switching ids always calls out again, so
      /// alternating 1 and 2 makes a call every time.
      /// </summary>
      public ExpConfig this[int id]{
          get {
              // 如果缓存中有，直接返回缓存中的value
              if (_cache != null && _cache._id == id)
                  return _cache;

              System.Collections.Generic.Dictionary<object, object> d  = SDKMain.msInst.Call("g_get_config", new object[]{ id, "Exp" }) as System.Collections.Generic.Dictionary<object, object>;
              if (d == null)
                  return null;

              _cache     = new ExpConfig();
              _cache.d   = d;
              _cache._id = id;
              return _cache;
          }
      }

      /// <summary>
      /// Holds only the most recent successful Exp lookup.
      /// </summary>
      private static ExpConfig                   _cache;
      private static System.Collections.Generic.List<int> _id_list;          // id:ExpConfig._id, list[id-1]:ExpConfig._id

      /// <summary>
      /// Cached after the first read, like the other id lists.
      /// </summary>
      public System.Collections.Generic.List<int> id_list {
          get {
              if (_id_list != null)
                  return _id_list;

              _id_list = new System.Collections.Generic.List<int>();
              System.Collections.Generic.Dictionary<object, object> dic = SDKMain.msInst.Call("g_get_id_list", new object[]{"Exp"}) as System.Collections.Generic.Dictionary<object, object>;
              if (dic != null) {
                  foreach (System.Collections.Generic.KeyValuePair<object, object> entry in dic) {
                      // Keys 1 to n arriving in order yield a list of n values, with key k at
                      // index k-1.
                      _id_list.Insert(System.Convert.ToInt32(entry.Key) - 1, System.Convert.ToInt32(entry.Value));
                  }
              }
              return _id_list;
          }
      }

      /// <summary>
      /// Parameterless, with nothing to set up, since the cache and id list are static.
      /// </summary>
      public _Exp() {}

  }
}
