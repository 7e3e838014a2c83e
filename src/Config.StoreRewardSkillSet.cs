/*
 * Gives typed read access to game configuration tables that are reached through
 * SDKMain.msInst.Call. For each table, a row class wraps the raw Dictionary<object, object>
 * returned by "g_get_config" and turns named columns into ints, strings or lists. A matching
 * underscore-prefixed class supplies an int indexer and an id_list. The indexer fetches a row by
 * id and keeps only the last fetched row in a static field that all instances of that class share.
 * id_list fetches the table's id sequence through "g_get_id_list" once and then serves that same
 * list. A missing row comes back as null, and a missing or null column reads as 0 or the empty
 * string.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Config {

	public partial class _GuanQiaBaoXiang {
		/// <summary>
		/// Builds the id list on first read and returns the same List object on every later read,
		/// so a caller that edits it changes what all later callers see.
		/// </summary>
		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				// The list is stored before the call, so if the call returns anything other than a
				// dictionary, the empty list is kept and the call is not repeated.
				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"GuanQiaBaoXiang"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						// Each key is a 1-based position and each value is an id. List.Insert
						// needs index <= Count, so the keys must be enumerated in rising order
						// with no gaps. Keys 1, 2, 3 give [v1, v2, v3], while reaching key 3 when
						// the list holds one item throws ArgumentOutOfRangeException.
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// One row of the "Store" table. d is the raw column map, and _id is the id the row was fetched
	/// by, which the _Store indexer compares to decide whether its cached row can be reused.
	/// </summary>
	public class StoreConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					// TryGetValue leaves _ov null when the key is absent, and the next line turns
					// that into 0, so an absent column and a null value read the same.
					d.TryGetValue("Id", out _ov);
					// Convert.ToInt32 parses strings and rounds fractional numbers to the nearest
					// even integer, so a stored 2.5 reads as 2 and 3.5 reads as 4.
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int ItemId {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("ItemId", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int CurrencyNum {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("CurrencyNum", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int CurrencyType {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("CurrencyType", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int CoinDis {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("CoinDis", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Vip1Dis {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Vip1Dis", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Vip2Dis {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Vip2Dis", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Vip3Dis {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Vip3Dis", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		/// <summary>
		/// A missing column gives string.Empty, never null. A present value must be a string,
		/// because the direct cast accepts nothing else; a boxed number makes it throw
		/// InvalidCastException.
		/// </summary>
		public string ItemType {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("ItemType", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				// value is still null here only when d is null, and the ?? turns that case into
				// the empty string as well.
				return value ?? string.Empty;
			}
		}

	}
	
	/// <summary>
	/// Row and id access for the "Store" table. Both caches are static, so every _Store instance
	/// shares them.
	/// </summary>
	public class _Store {
		/// <summary>
		/// Holds only the most recently fetched row. Alternating between ids 5 and 7 refetches on
		/// each read, while reading 5 twice returns the same StoreConfig object.
		/// </summary>
		static StoreConfig _cache;
		static List<int> _id_list;

		public StoreConfig this[int id] {
			get {
				// The comparison uses _id, not the Id column, so a hit depends on the id passed in
				// rather than on the row's content.
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "Store"}) as Dictionary<object, object>;
				// A missing row returns null without touching _cache, so the previously cached row
				// survives and a later read of its id still hits.
				if(_d == null) {
					return null;
				}

				// A new object is made on each miss, so a StoreConfig that a caller still holds
				// keeps its own d after the cache moves to another id.
				_cache = new StoreConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		/// <summary>
		/// Uses the same once-only build as the id list above, here for "Store". The rule that keys
		/// must arrive in rising order without gaps applies here too.
		/// </summary>
		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"Store"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// One row of the "DefaultScene" table, read the same way as StoreConfig: int columns fall back
	/// to 0 and BuildingName falls back to the empty string.
	/// </summary>
	public class DefaultSceneConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int ID {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("ID", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int BuildingID {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("BuildingID", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string BuildingName {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("BuildingName", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public int X {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("X", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Y {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Y", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

	}
	
	/// <summary>
	/// Row and id access for "DefaultScene". It has its own static single-row cache and id list,
	/// separate from those of the other tables.
	/// </summary>
	public class _DefaultScene {
		static DefaultSceneConfig _cache;
		static List<int> _id_list;

		public DefaultSceneConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "DefaultScene"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new DefaultSceneConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"DefaultScene"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// One "LuckyReward" row. Besides its scalar columns, it exposes two list columns that are
	/// stored as nested dictionaries.
	/// </summary>
	public class LuckyRewardConfig {
		/// <summary>
		/// Per-instance caches for the list columns. The _LuckyReward indexer creates a new row
		/// object on each miss, so these lists are rebuilt whenever a row is fetched again.
		/// </summary>
		List<int> _GoodType;
		List<int> _GoodNum;
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int OddsReward {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("OddsReward", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string TID {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("TID", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		/// <summary>
		/// Built on first read from the nested dictionary under "GoodType" and then returned as the
		/// same list. A missing d, a missing key or a value that is not a dictionary leaves the
		/// list empty, and that empty list is kept.
		/// </summary>
		public List<int> GoodType {
			get {
				if(_GoodType != null) {
					return _GoodType;
				}

				_GoodType = new List<int>();

				if(d != null) {
					object _v;
					d.TryGetValue("GoodType", out _v);
					// The "as" cast yields null for a value that is not a Dictionary<object,
					// object>, which skips the loop instead of throwing.
					Dictionary<object, object> _d = _v as Dictionary<object, object>;
	
					if(_d != null) {
						foreach(var _pair in _d) {
							// Follows the same 1-based, in-order key rule as the id lists. For
							// example, keys 1 and 2 with values 10 and 20 give [10, 20].
							_GoodType.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
						}
					}
				}
				return _GoodType;
			}
		}

		/// <summary>
		/// Built like GoodType, but from the "GoodNum" column. The two lists are built
		/// independently and their lengths can differ, so a caller that pairs them by index has to
		/// compare their Counts.
		/// </summary>
		public List<int> GoodNum {
			get {
				if(_GoodNum != null) {
					return _GoodNum;
				}

				_GoodNum = new List<int>();

				if(d != null) {
					object _v;
					d.TryGetValue("GoodNum", out _v);
					Dictionary<object, object> _d = _v as Dictionary<object, object>;
	
					if(_d != null) {
						foreach(var _pair in _d) {
							_GoodNum.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
						}
					}
				}
				return _GoodNum;
			}
		}
	}
	
	/// <summary>
	/// Row and id access for "LuckyReward". A cache hit returns the same row object, so the
	/// GoodType and GoodNum lists already built on that object are reused too.
	/// </summary>
	public class _LuckyReward {
		static LuckyRewardConfig _cache;
		static List<int> _id_list;

		public LuckyRewardConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "LuckyReward"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new LuckyRewardConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"LuckyReward"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// One "LuckyFriends" row with four int columns, each reading 0 when absent.
	/// </summary>
	public class LuckyFriendsConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int TownHalllv {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("TownHalllv", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int ClickNum {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("ClickNum", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Reward {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Reward", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

	}
	
	/// <summary>
	/// Row and id access for "LuckyFriends", with the same last-row cache and once-only id list as
	/// _Store.
	/// </summary>
	public class _LuckyFriends {
		static LuckyFriendsConfig _cache;
		static List<int> _id_list;

		public LuckyFriendsConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "LuckyFriends"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new LuckyFriendsConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"LuckyFriends"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// One "ClickFriends" row, in which every column is an int read with the same 0 default.
	/// </summary>
	public class ClickFriendsConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int ClickNum {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("ClickNum", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int BuildHp {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("BuildHp", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int BuildAp {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("BuildAp", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int SoldierHp {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("SoldierHp", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int SoldierAp {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("SoldierAp", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int HeroHp {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("HeroHp", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int HeroAp {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("HeroAp", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

	}
	
	/// <summary>
	/// Row and id access for "ClickFriends", with its own static cache and id list.
	/// </summary>
	public class _ClickFriends {
		static ClickFriendsConfig _cache;
		static List<int> _id_list;

		public ClickFriendsConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "ClickFriends"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new ClickFriendsConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"ClickFriends"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// "Item" rows have no typed accessors, so callers read columns from d directly and must handle
	/// missing keys and conversions themselves.
	/// </summary>
	public class ItemConfig {
		public Dictionary<object, object> d;
		public int _id;
	}
	
	/// <summary>
	/// Row and id access for "Item", which returns the bare ItemConfig wrapper.
	/// </summary>
	public class _Item {
		static ItemConfig _cache;
		static List<int> _id_list;

		public ItemConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "Item"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new ItemConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"Item"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// One "Money" row, in which ResourceNum, CoinDis and Cost are ints that default to 0.
	/// </summary>
	public class MoneyConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int ResourceNum {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("ResourceNum", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int CoinDis {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("CoinDis", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Cost {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Cost", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

	}
	
	/// <summary>
	/// Row and id access for "Money", with its own static cache and id list.
	/// </summary>
	public class _Money {
		static MoneyConfig _cache;
		static List<int> _id_list;

		public MoneyConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "Money"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new MoneyConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"Money"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// "SkillSet" rows expose only Id through a typed accessor, so any other column has to be read
	/// from d.
	/// </summary>
	public class SkillSetConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

	}
	
	/// <summary>
	/// Row and id access for "SkillSet", with its own static cache and id list.
	/// </summary>
	public class _SkillSet {
		static SkillSetConfig _cache;
		static List<int> _id_list;

		public SkillSetConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "SkillSet"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new SkillSetConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"SkillSet"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	/// <summary>
	/// "SkillUpCost" rows likewise expose only Id through a typed accessor.
	/// </summary>
	public class SkillUpCostConfig {
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

	}
	
	public class _SkillUpCost {
		static SkillUpCostConfig _cache;
		static List<int> _id_list;

		public SkillUpCostConfig this[int id] {
			get {
				if(_cache != null && _cache._id == id) {
					return _cache;
				}

				// The table name string is the only thing that differs from the other indexers. If
				// SDKMain's call does not answer a name with a dictionary, every read returns
				// null.
				var _d = SDKMain.msInst.Call("g_get_config", new object[] {id, "SkillUpCost"}) as Dictionary<object, object>;
				if(_d == null) {
					return null;
				}

				_cache = new SkillUpCostConfig();
				_cache.d = _d;
				_cache._id = id;
				return _cache;
			}
		}

		public List<int> id_list {
			get {
				if(_id_list != null) {
					return _id_list;
				}

				_id_list = new List<int>();

				var _d = SDKMain.msInst.Call("g_get_id_list", new object[] {"SkillUpCost"}) as Dictionary<object, object>;
				if(_d != null) {
					foreach(var _pair in _d) {
						_id_list.Insert(System.Convert.ToInt32(_pair.Key) - 1, System.Convert.ToInt32(_pair.Value));
					}
				}
				return _id_list;
			}
		}
	}

	public partial class SkillConfig {
		List<int> _DescParam;
		List<int> _TypeParam;
		List<int> _PassiveSkill;
		List<int> _PassiveSkillData;
		List<int> _bufferid;
		List<int> _BuffEffectType;
		List<float> _Data;
		List<float> _DataAdd;
		/// <summary>
		/// d is public and is set after construction, so until it is set every column of this row
		/// reads 0 or the empty string.
		/// </summary>
		public Dictionary<object, object> d;
		public int _id;

		public int Id {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Id", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string TID {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("TID", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string TIDinfo {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("TIDinfo", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string TIDinfoMessage {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("TIDinfoMessage", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string SkillIcon {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("SkillIcon", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string UIAnimation {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("UIAnimation", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string SkillMusic {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("SkillMusic", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		/// <summary>
		/// Level and MaxSkillLevel are read independently, and nothing here keeps Level at or below
		/// MaxSkillLevel.
		/// </summary>
		public int Level {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Level", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int MaxSkillLevel {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("MaxSkillLevel", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int SkillAttack {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("SkillAttack", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string AttackType {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("AttackType", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		/// <summary>
		/// A fractional value stored for Cd is rounded by Convert.ToInt32, so 1.5 reads as 2 and
		/// 0.5 reads as 0.
		/// </summary>
		public int Cd {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Cd", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int Process {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("Process", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string PreEffect {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("PreEffect", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public int AttackEffectPlace {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("AttackEffectPlace", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string AttackEffect {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("AttackEffect", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public int YanShi {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("YanShi", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public string ThrowEffect {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("ThrowEffect", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string HitEffect {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("HitEffect", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string BeHitEffect {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("BeHitEffect", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		public string ShakeType {
			get {
				string value = null;
				if(d != null) {
					object _ov;
					d.TryGetValue("ShakeType", out _ov);
					value = _ov != null ? (string)_ov : string.Empty;
				}
				return value ?? string.Empty;
			}
		}

		/// <summary>
		/// TargetBase and TargetDesc are plain int codes with a 0 default. An absent column also
		/// reads as 0, so these accessors cannot tell a stored 0 from a missing column.
		/// </summary>
		public int TargetBase {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("TargetBase", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}

		public int TargetDesc {
			get {
				int value = 0;
				if(d != null) {
					object _ov;
					d.TryGetValue("TargetDesc", out _ov);
					value = _ov != null ? System.Convert.ToInt32(_ov) : 0;
				}
				return value;
			}
		}
	}
}
