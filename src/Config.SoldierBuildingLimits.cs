/*
 * Gives typed, read-only access to several configuration tables, each fetched by table name
 * through SDKMain.msInst.Call. Each table has a record class that wraps the raw Dictionary<object,
 * object> reply and an accessor class with an id indexer and an id_list property. The indexer asks
 * "g_get_config" for one record, wraps it, and keeps the last successful record in a static
 * one-slot cache. id_list asks "g_get_id_list" once and keeps the list for good. Scalar fields
 * convert from the dictionary on every read and default to 0 or string.Empty, while list fields
 * are built once per record object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public partial class Config{
	public partial class NpcSoldierConfig {

		/// <summary>
		/// Reads the "EnergyRe" entry of this record's data dictionary on every access. A null
		/// dictionary, a missing key or a null value gives 0. Convert.ToInt32 accepts any
		/// convertible value, so a stored 7L or "7" both yield 7, while a non-numeric string throws
		/// FormatException.
		/// </summary>
		public int EnergyRe
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("EnergyRe", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
	}
	/// <summary>
	/// Accessor for the "NpcSoldier" table. The indexer returns one record by id and id_list
	/// returns the table's ids. Both keep their results in static fields, so every instance of this
	/// class shares the same cached values.
	/// </summary>
	public class  _NpcSoldier{
		/// <summary>
		/// Returns the record for id, or null when the fetch does not yield a Dictionary&lt;object,
		/// object&gt;, because the as cast turns any other reply into null. Only the latest record
		/// is kept. Reading ids 1, 1, 2, 1 calls g_get_config three times, and the second read of 1
		/// returns the same object as the first, with any lists it has already built.
		/// </summary>
		public NpcSoldierConfig this[int id]
		{
			get
			{
                // A cache hit depends on the requested id stored in _id, not on the "Id" value
                // inside the data.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "NpcSoldier")as Dictionary<object, object>;
				// A failed fetch leaves the previous cached record in place, so a later read of
				// that earlier id still hits the cache.
				if (d == null)
				{
					return null;
				}

                // Each cache miss creates a new record object. A caller that kept an earlier
                // record still holds that object after the cache moves on.
                _cache = new NpcSoldierConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// One slot shared by all _NpcSoldier instances, holding the last record fetched
        /// successfully.
        /// </summary>
        private static NpcSoldierConfig _cache = null;
        /// <summary>
        /// Filled on the first id_list read and never cleared, so later reads return the same list
        /// object.
        /// </summary>
        private static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                if (_id_list != null)
                {
                    return _id_list;
                }

                // The list is stored before the fetch. If the reply is not a dictionary, the empty
                // list stays cached and later reads do not retry.
                _id_list = new List<int>();
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_id_list", "NpcSoldier") as Dictionary<object, object>;
                if (d != null)
                {
                    foreach (KeyValuePair<object, object> entry in d)
                    {
                        // Each key is a 1-based position and each value is the id at that
                        // position. Insert needs key - 1 to be between 0 and the current count.
                        // With distinct keys, this succeeds only when they arrive as 1, 2, 3 in
                        // that order, giving [v1, v2, v3]. Keys arriving as 2, 1 throw
                        // ArgumentOutOfRangeException on the first insert, and a key of 0 always
                        // throws.
                        _id_list.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
                    }
                }
                return _id_list;
            }
        }
    }
	/// <summary>
	/// Record of the "Formula" table. It holds the raw reply in d and the lookup id in _id. The
	/// _Formula indexer sets both, and every property reads d.
	/// </summary>
	public class FormulaConfig {
		public Dictionary<object, object> d;
		/// <summary>
		/// _id is the id passed to the indexer and is used for the cache check. The Id property
		/// reads the "Id" value stored in the data, and the two are never compared here.
		/// </summary>
		public int _id;

		/// <summary>
		/// Built on the first Param read and kept for the life of this record, so Param does not
		/// see changes made to d after that read.
		/// </summary>
		private List<int> _Param;
		/// <summary>
		/// Convert.ToInt32 rounds a floating value to the nearest integer, with ties going to the
		/// even number, so a stored 2.5 yields 2 and 3.5 yields 4. A value outside the int range
		/// throws OverflowException.
		/// </summary>
		public int Id
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Id", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		/// <summary>
		/// A missing key or a null dictionary gives string.Empty. The (string) cast does not
		/// convert values, so a number stored under "Key" throws InvalidCastException instead of
		/// becoming text.
		/// </summary>
		public string Key
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("Key", out v);
					val = v != null ? (string)v : string.Empty;
				}
				// After the branch above, val is null only when d itself is null, since a non-null
				// value cast to string is never null. This check turns that case into
				// string.Empty, so callers never receive null.
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}

		/// <summary>
		/// Builds the list from the nested dictionary under "Param", whose keys are 1-based
		/// positions, following the same ordering rule as id_list. A null d, a missing entry or a
		/// value that is not a dictionary gives an empty list, and that empty list is cached too.
		/// </summary>
		public List<int> Param
		{
			get
			{
				if(_Param != null)
				{
					return _Param;
				}
				// The field is assigned before filling. If an Insert or a Convert call throws, the
				// field already holds the partly filled list, and later reads return it unchanged.
				_Param = new List<int>();
				if (d != null)
				{
					object v;
					d.TryGetValue ("Param", out v);
					Dictionary<object, object> dic = v as Dictionary<object, object>;
					if(dic != null)
					{
						foreach (KeyValuePair<object, object> entry in dic)
						{
							// For example, {1: 5, 2: 8} under "Param" yields [5, 8]. Values go
							// through Convert.ToInt32, so each one must be numeric.
							_Param.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
						}
					}
				}
				return _Param;
			}
		}
	}
	/// <summary>
	/// Accessor for the "Formula" table, with the same static one-slot record cache and permanent
	/// id list as the other accessors.
	/// </summary>
	public class  _Formula{
		public FormulaConfig this[int id]
		{
			get
			{
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				// The call passes the id and the table name. The reply is used only if it is a
				// Dictionary<object, object>.
				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "Formula")as Dictionary<object, object>;
				if (d == null)
				{
					return null;
				}

                _cache = new FormulaConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// Static, so a lookup through any _Formula instance replaces the record cached for all of
        /// them.
        /// </summary>
        private static FormulaConfig _cache = null;
        private static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                if (_id_list != null)
                {
                    return _id_list;
                }

                // The empty list is cached before the fetch, so a failed reply is never retried.
                _id_list = new List<int>();
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_id_list", "Formula") as Dictionary<object, object>;
                if (d != null)
                {
                    foreach (KeyValuePair<object, object> entry in d)
                    {
                        // Positions must arrive as 1, 2, 3 in order, or Insert throws and the list
                        // stays partly filled.
                        _id_list.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
                    }
                }
                return _id_list;
            }
        }
    }
	/// <summary>
	/// Record of the "Building" table. Scalar fields are read fresh from d on each access, so
	/// changes to d show up in them at once. MainProp and SecondaryProperty are built once and
	/// ignore later changes to d.
	/// </summary>
	public class BuildingConfig {
		public Dictionary<object, object> d;
		public int _id;

		private List<int> _MainProp;
		private List<int> _SecondaryProperty;
		public int Id
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Id", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public string TID
		{
			get
			{
				// Starts as null so the check below can catch the case where d is null.
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("TID", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		/// <summary>
		/// Read the same way as TID but from its own "TIDinfo" entry, and it must also be stored as
		/// a string.
		/// </summary>
		public string TIDinfo
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("TIDinfo", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		/// <summary>
		/// Returns 0 both when "Level" is missing and when it is stored as 0, so callers cannot
		/// tell the two apart.
		/// </summary>
		public int Level
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Level", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int MaxLv
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("MaxLv", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int TownHalllv
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TownHalllv", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public string Package
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("Package", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		public string Resource
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("Resource", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		public string ResourceUi
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("ResourceUi", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		/// <summary>
		/// An integer count read from "UpgradeResNum". CurrencyType below is read separately from
		/// its own entry.
		/// </summary>
		public int UpgradeResNum
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("UpgradeResNum", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int CurrencyType
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("CurrencyType", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int UpgradeTime
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("UpgradeTime", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Exp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Exp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int PvpHp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("PvpHp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int PvpAp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("PvpAp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Hp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Hp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Ap
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Ap", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		/// <summary>
		/// Unlike TargetType, this field is read as text, so its entry must hold a string. An
		/// integer here throws InvalidCastException.
		/// </summary>
		public string AttackType
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("AttackType", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		public int Rp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Rp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int AttackDistance
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("AttackDistance", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int AttackMinRange
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("AttackMinRange", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int TargetType
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TargetType", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int SkillId
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("SkillId", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int TileSize
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TileSize", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int GrassSize
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("GrassSize", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int BaseSize
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("BaseSize", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}

		/// <summary>
		/// Built like Param. A nested dictionary {1: 10, 2: 20} under "MainProp" yields [10, 20]. A
		/// missing or non-dictionary entry gives an empty cached list.
		/// </summary>
		public List<int> MainProp
		{
			get
			{
				if(_MainProp != null)
				{
					return _MainProp;
				}
				_MainProp = new List<int>();
				if (d != null)
				{
					object v;
					d.TryGetValue ("MainProp", out v);
					Dictionary<object, object> dic = v as Dictionary<object, object>;
					if(dic != null)
					{
						foreach (KeyValuePair<object, object> entry in dic)
						{
							// Each value also goes through Convert.ToInt32, so a value that is not
							// numeric throws and leaves _MainProp partly filled.
							_MainProp.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
						}
					}
				}
				return _MainProp;
			}
		}

		/// <summary>
		/// Built the same way from the "SecondaryProperty" entry and cached in its own field.
		/// SecondaryProString reads a separate entry and is not parsed into this list.
		/// </summary>
		public List<int> SecondaryProperty
		{
			get
			{
				if(_SecondaryProperty != null)
				{
					return _SecondaryProperty;
				}
				_SecondaryProperty = new List<int>();
				if (d != null)
				{
					object v;
					d.TryGetValue ("SecondaryProperty", out v);
					Dictionary<object, object> dic = v as Dictionary<object, object>;
					if(dic != null)
					{
						foreach (KeyValuePair<object, object> entry in dic)
						{
							_SecondaryProperty.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
						}
					}
				}
				return _SecondaryProperty;
			}
		}
		/// <summary>
		/// Text field. Its entry must hold a string, and it is empty when absent.
		/// </summary>
		public string PriorityTarget
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("PriorityTarget", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		public int PriorityDamage
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("PriorityDamage", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public string SecondaryProString
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("SecondaryProString", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		public int DestoryRate
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("DestoryRate", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int ProductionSpeed
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("ProductionSpeed", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int TroopCapacity
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TroopCapacity", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int ProductionQueueLen
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("ProductionQueueLen", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int UnlockTroopId
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("UnlockTroopId", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public string BuildingType
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("BuildingType", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		/// <summary>
		/// Uses the same key name as NpcSoldierConfig.EnergyRe but reads this record's own
		/// dictionary.
		/// </summary>
		public int EnergyRe
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("EnergyRe", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
	}
	/// <summary>
	/// Accessor for the "Building" table. It has the same one-slot record cache and permanent id
	/// list as the other accessors, in fields separate from theirs.
	/// </summary>
	public class  _Building{
		public BuildingConfig this[int id]
		{
			get
			{
                // Repeated reads of the same id return one shared BuildingConfig, so its MainProp
                // and SecondaryProperty lists are built only once.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				// Passes the id and "Building". Any reply that is not a dictionary becomes null.
				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "Building")as Dictionary<object, object>;
				if (d == null)
				{
					return null;
				}

                _cache = new BuildingConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// Shared by every _Building instance and replaced on each successful fetch of a new id.
        /// </summary>
        private static BuildingConfig _cache = null;
        private static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                if (_id_list != null)
                {
                    return _id_list;
                }

                // Cached before the fetch, so an unusable reply leaves an empty list for good.
                _id_list = new List<int>();
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_id_list", "Building") as Dictionary<object, object>;
                if (d != null)
                {
                    foreach (KeyValuePair<object, object> entry in d)
                    {
                        // Keys must be 1, 2, 3 in order, or Insert throws.
                        _id_list.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
                    }
                }
                return _id_list;
            }
        }
    }
	/// <summary>
	/// Record of the "init" table. Its only field is read under the lowercase key "id", so data
	/// stored under "Id" gives 0 here.
	/// </summary>
	public class initConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int id
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("id", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
	}
	/// <summary>
	/// Accessor for the "init" table, built in the same shape as the other accessors.
	/// </summary>
	public class  _init{
		public initConfig this[int id]
		{
			get
			{
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				// The same call as the other indexers, with the table name "init".
				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "init")as Dictionary<object, object>;
				if (d == null)
				{
					return null;
				}

                _cache = new initConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// Shared by every _init instance.
        /// </summary>
        private static initConfig _cache = null;
        private static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                if (_id_list != null)
                {
                    return _id_list;
                }

                _id_list = new List<int>();
                // The reply's keys are 1-based positions, as with the other id lists.
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_id_list", "init") as Dictionary<object, object>;
                if (d != null)
                {
                    foreach (KeyValuePair<object, object> entry in d)
                    {
                        _id_list.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
                    }
                }
                return _id_list;
            }
        }
    }
	/// <summary>
	/// Record of the "BuildingNumLimit" table. It has one integer per field, keyed by the names
	/// below, and each is 0 when absent. Its fields match UpgradeNumLimitConfig except for Well,
	/// which only this record reads.
	/// </summary>
	public class BuildingNumLimitConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Id", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		/// <summary>
		/// Read from "TownHalllv", a different key from the "TownHall" field below.
		/// </summary>
		public int TownHalllv
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TownHalllv", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int BuilderHut
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("BuilderHut", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int GoldStorage
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("GoldStorage", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int GoldProducer
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("GoldProducer", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int TownHall
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TownHall", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Barrack
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Barrack", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int ArmyCamp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("ArmyCamp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Laboratory
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Laboratory", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int ArcherTower
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("ArcherTower", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Basilisk
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Basilisk", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int HeroTower
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("HeroTower", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int WizardTower
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("WizardTower", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int HeroPlatform
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("HeroPlatform", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int HeroHall
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("HeroHall", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		/// <summary>
		/// Read from "Well", a key UpgradeNumLimitConfig never reads.
		/// </summary>
		public int Well
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Well", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
	}
	/// <summary>
	/// Accessor for the "BuildingNumLimit" table, with its own static record cache and id list.
	/// </summary>
	public class  _BuildingNumLimit{
		public BuildingNumLimitConfig this[int id]
		{
			get
			{
                // A hit returns the same record object, whose fields still read from the
                // dictionary stored at fetch time.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				// Passes the id and "BuildingNumLimit". A reply that is not a dictionary makes the
				// indexer return null.
				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "BuildingNumLimit")as Dictionary<object, object>;
				if (d == null)
				{
					return null;
				}

                _cache = new BuildingNumLimitConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// Shared by every _BuildingNumLimit instance.
        /// </summary>
        private static BuildingNumLimitConfig _cache = null;
        private static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                if (_id_list != null)
                {
                    return _id_list;
                }

                // The empty list is kept even when the fetch below fails.
                _id_list = new List<int>();
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_id_list", "BuildingNumLimit") as Dictionary<object, object>;
                if (d != null)
                {
                    foreach (KeyValuePair<object, object> entry in d)
                    {
                        // Positions must arrive as 1, 2, 3 in order, or Insert throws.
                        _id_list.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
                    }
                }
                return _id_list;
            }
        }
    }
	/// <summary>
	/// Record of the "UpgradeNumLimit" table. Its keys match BuildingNumLimitConfig apart from
	/// Well, but the values come from a different table, so the same id can give different numbers
	/// in each.
	/// </summary>
	public class UpgradeNumLimitConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Id", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		/// <summary>
		/// Read from "TownHalllv", separate from the "TownHall" field.
		/// </summary>
		public int TownHalllv
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TownHalllv", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int BuilderHut
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("BuilderHut", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int GoldStorage
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("GoldStorage", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int GoldProducer
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("GoldProducer", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int TownHall
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("TownHall", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Barrack
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Barrack", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int ArmyCamp
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("ArmyCamp", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Laboratory
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Laboratory", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int ArcherTower
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("ArcherTower", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int Basilisk
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Basilisk", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int HeroTower
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("HeroTower", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int WizardTower
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("WizardTower", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int HeroPlatform
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("HeroPlatform", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		public int HeroHall
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("HeroHall", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
	}
	/// <summary>
	/// Accessor for the "UpgradeNumLimit" table, with its own static cache fields.
	/// </summary>
	public class  _UpgradeNumLimit{
		public UpgradeNumLimitConfig this[int id]
		{
			get
			{
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				// Passes the id and "UpgradeNumLimit", and uses the reply only if it is a
				// dictionary.
				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "UpgradeNumLimit")as Dictionary<object, object>;
				if (d == null)
				{
					return null;
				}

                _cache = new UpgradeNumLimitConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// Shared by every _UpgradeNumLimit instance and replaced on each new successful fetch.
        /// </summary>
        private static UpgradeNumLimitConfig _cache = null;
        private static List<int> _id_list;
        public List<int> id_list
        {
            get
            {
                if (_id_list != null)
                {
                    return _id_list;
                }

                // Cached before the fetch, so an unusable reply is not retried.
                _id_list = new List<int>();
                Dictionary<object, object> d = SDKMain.msInst.Call("g_get_id_list", "UpgradeNumLimit") as Dictionary<object, object>;
                if (d != null)
                {
                    foreach (KeyValuePair<object, object> entry in d)
                    {
                        // Keys must be 1, 2, 3 in order, or Insert throws.
                        _id_list.Insert(Convert.ToInt32(entry.Key) - 1, Convert.ToInt32(entry.Value));
                    }
                }
                return _id_list;
            }
        }
    }
	/// <summary>
	/// Record of the "GuanQiaBaoXiang" table, with one integer and two text fields. Both text
	/// fields need string values in the data.
	/// </summary>
	public class GuanQiaBaoXiangConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id
		{
			get
			{
				int val = 0;
				if (d != null)
				{
					object v;
					d.TryGetValue("Id", out v);
					val = v != null ? Convert.ToInt32 (v) : 0;
				}
				return val;
			}
		}
		/// <summary>
		/// Empty when the key is absent. A non-string value throws InvalidCastException.
		/// </summary>
		public string DesignerName
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("DesignerName", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
		public string Name
		{
			get
			{
				string val = default (string);
				if (d != null)
				{
					object v;
					d.TryGetValue("Name", out v);
					val = v != null ? (string)v : string.Empty;
				}
				if(val == default(string))
				{
					val = string.Empty;
				}
				return val;
			}
		}
	}
	public partial class  _GuanQiaBaoXiang{
		/// <summary>
		/// Same one-slot cached lookup as the other accessors, for the "GuanQiaBaoXiang" table. It
		/// returns null when the reply is not a dictionary.
		/// </summary>
		public GuanQiaBaoXiangConfig this[int id]
		{
			get
			{
                // A hit depends only on the requested id matching the cached record's _id.
                if (_cache != null && _cache._id == id)
                {
                    return _cache;
                }

				// Passes the id and "GuanQiaBaoXiang".
				Dictionary<object, object> d = SDKMain.msInst.Call ("g_get_config", id, "GuanQiaBaoXiang")as Dictionary<object, object>;
				if (d == null)
				{
					return null;
				}

                _cache = new GuanQiaBaoXiangConfig();
				_cache.d = d;
                _cache._id = id;
                return _cache;
			}
		}
        /// <summary>
        /// Shared by every _GuanQiaBaoXiang instance and holds the last successful fetch.
        /// </summary>
        private static GuanQiaBaoXiangConfig _cache = null;
        private static List<int> _id_list;
    }
}
