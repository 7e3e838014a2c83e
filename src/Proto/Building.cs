/*
 * Defines the Building module's messages, each a thin view over the dictionary d inherited from
 * ProtoBase, with every constructor setting t to the message's id. Scalar properties look up a
 * named key in d on each get. When d or the key is absent they return 0, false, string.Empty or
 * enum value 0. Their setters create d on first write, so a message built with the parameterless
 * constructor can be filled field by field. List properties store a list in d as a nested
 * dictionary keyed 1, 2, 3 and so on. They decode it into a cached List whose element wrappers
 * share their inner dictionaries with that map.
 */
namespace Proto {
namespace Building {
	/// <summary> id </summary>
	public class Request_Gain : Proto.ProtoBase {
		/// <summary>
		/// Leaves d null; the first property set creates it, and every getter reads as 0 until
		/// then.
		/// </summary>
		public Request_Gain() {
			t = Proto.MsgID.Building.Request_Gain;
		}
		/// <summary>
		/// Adopts _data as d by reference, so later property writes change the caller's dictionary
		/// and changes made there show through the getters; a null _data behaves like the
		/// parameterless constructor.
		/// </summary>
		public Request_Gain(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_Gain;
			d = _data;
		}
		
		/// <summary> id </summary>
		public int id {
			// Nothing is cached: each get looks the key up again in d, so a value written straight
			// into the dictionary is seen on the next read.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					// TryGetValue leaves _outdata null for a missing key, and
					// Convert.ToInt32(null) yields 0, so an absent id and an id of 0 read the
					// same.
					d.TryGetValue("id", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			// Creating d here lets a message from the parameterless constructor gain fields one at
			// a time; the value is stored boxed as int under "id", which is what the getter
			// converts back.
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["id"] = value;
				}
			}
		}
		
	}
	/// <summary> 添加或继续升级建筑物 </summary>
	public class Request_Add : Proto.ProtoBase {
		/// <summary>
		/// Sets only the message id; cfgid and position are added through their setters and read 0
		/// until then.
		/// </summary>
		public Request_Add() {
			t = Proto.MsgID.Building.Request_Add;
		}
		/// <summary>
		/// Wraps an existing table; cfgid and position are then read straight from it on each get.
		/// </summary>
		public Request_Add(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_Add;
			d = _data;
		}
		
		/// <summary> 建筑物配置id </summary>
		public int cfgid {
			// Convert.ToInt32 accepts any convertible box, such as a long or a double, not only an
			// int; a double is rounded to the nearest integer, with halves going to the even
			// number.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("cfgid", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["cfgid"] = value;
				}
			}
		}
		
		/// <summary> 建筑物位置 </summary>
		public int position {
			// Same lookup under the key "position", independent of cfgid; setting one never
			// touches the other.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("position", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["position"] = value;
				}
			}
		}
		
	}
	/// <summary> 完成升级建筑物的步骤 </summary>
	public class Request_FinishUpgradeItem : Proto.ProtoBase {
		/// <summary>
		/// Carries no fields of its own; the id in t is the only thing the message holds unless a
		/// _data table is passed in.
		/// </summary>
		public Request_FinishUpgradeItem() {
			t = Proto.MsgID.Building.Request_FinishUpgradeItem;
		}
		public Request_FinishUpgradeItem(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_FinishUpgradeItem;
			d = _data;
		}
		
	}
	/// <summary> 减少士兵 </summary>
	public class Request_ReduceSoldier : Proto.ProtoBase {
		/// <summary>
		/// The three fields soldier_cfgid, num and id are separate keys in one dictionary, each
		/// reading 0 until set.
		/// </summary>
		public Request_ReduceSoldier() {
			t = Proto.MsgID.Building.Request_ReduceSoldier;
		}
		public Request_ReduceSoldier(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_ReduceSoldier;
			d = _data;
		}
		
		/// <summary> 士兵配置id </summary>
		public int soldier_cfgid {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("soldier_cfgid", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["soldier_cfgid"] = value;
				}
			}
		}
		
		/// <summary> 数量 </summary>
		public int num {
			// No range check here: a zero or negative count is stored and read back exactly as
			// given.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("num", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["num"] = value;
				}
			}
		}
		
		/// <summary> 建筑物id </summary>
		public int id {
			// Here id sits beside soldier_cfgid and num in the same dictionary, whereas in
			// Request_Gain it is the only field.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("id", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["id"] = value;
				}
			}
		}
		
	}
	/// <summary> 推送 </summary>
	public class Response_Add : Proto.ProtoBase {
		/// <summary>
		/// Holds desc, code and the id of a building in one dictionary.
		/// </summary>
		public Response_Add() {
			t = Proto.MsgID.Building.Response_Add;
		}
		public Response_Add(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_Add;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			// The (string) cast expects the stored value to be a string or null, and throws
			// InvalidCastException for any other type.
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				// A missing key and a stored null both come back as string.Empty, so this getter
				// never returns null.
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			// A null value is stored as is; the getter turns it back into string.Empty.
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			// The enum is kept in d as a plain int. A missing code converts to 0 and becomes
			// ErrorCode value 0. The cast accepts any int, even one ErrorCode has no member for.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			// Converting to int before storing keeps d holding plain numbers, so the getter's
			// Convert.ToInt32 reads the same value back; an ErrorCode whose value is 3 is stored
			// as the boxed int 3.
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
		/// <summary> 建筑物id </summary>
		public int id {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("id", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["id"] = value;
				}
			}
		}
		
	}
	/// <summary> 推送 </summary>
	public class Response_NaturalObjectInfo : Proto.ProtoBase {
		/// <summary>
		/// Same desc and code layout as Response_Add, without an id; only t tells the two apart.
		/// </summary>
		public Response_NaturalObjectInfo() {
			t = Proto.MsgID.Building.Response_NaturalObjectInfo;
		}
		public Response_NaturalObjectInfo(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_NaturalObjectInfo;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
	}
	/// <summary> 施法结束返回 </summary>
	public class Response_FinishSpell : Proto.ProtoBase {
		/// <summary>
		/// Holds only desc and code, read and written the same way as in the other responses.
		/// </summary>
		public Response_FinishSpell() {
			t = Proto.MsgID.Building.Response_FinishSpell;
		}
		public Response_FinishSpell(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_FinishSpell;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
	}
	/// <summary> 推送全量建筑物数据 </summary>
	public class Notify_BuildingInfoList : Proto.ProtoBase {
		/// <summary>
		/// Sets only t; building_info_list is decoded from d when it is first read.
		/// </summary>
		public Notify_BuildingInfoList() {
			t = Proto.MsgID.Building.Notify_BuildingInfoList;
		}
		public Notify_BuildingInfoList(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Notify_BuildingInfoList;
			d = _data;
		}
		
		/// <summary>
		/// Cache returned by building_info_list. It is created once and then refilled or rebuilt
		/// from d on every get, so a caller holding the list sees it change after later reads.
		/// </summary>
		private System.Collections.Generic.List<Notify_BuildingInfo> _building_info_list;
		
		public System.Collections.Generic.List<Notify_BuildingInfo> building_info_list {
			get {
				// Creating the cache before looking at d means a message with no d or no list
				// still returns an empty list, never null.
				if (_building_info_list == null) {
					_building_info_list = new System.Collections.Generic.List<Notify_BuildingInfo>();
				}
				if (d != null) {
					object _outdata;
					d.TryGetValue("building_info_list", out _outdata);
					if (_outdata != null) {
						// The stored value is expected to be a Dictionary<object, object>; the
						// as-cast yields null for any other type.
						var _data_map = _outdata as System.Collections.Generic.Dictionary<object, object>;
						// A count change forces a full rebuild: with 2 cached and 3 in the map,
						// the list is cleared and 3 new wrappers are created, and the old wrapper
						// objects leave the list.
						if (_building_info_list.Count != _data_map.Count) {
							_building_info_list.Clear();
							foreach (var _skey in _data_map) {
								var value = new Notify_BuildingInfo();
								value.d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
								// Insert at key minus 1 needs the map to enumerate its keys as 1,
								// 2, 3 in that order, giving indexes 0, 1, 2. A first key of 2
								// would ask for index 1 in an empty list, and Insert throws
								// ArgumentOutOfRangeException.
								_building_info_list.Insert(System.Convert.ToInt32(_skey.Key) - 1, value);
							}
						} else {
							// With equal counts the wrappers are reused and only their d is
							// replaced, so element objects a caller already holds stay in the list
							// and show the new data.
							foreach (var _skey in _data_map) {
								var index = System.Convert.ToInt32(_skey.Key) - 1;
								// The index must fall in 0..Count-1, so the keys must still run
								// from 1 to Count.
								if (_building_info_list[index] == null) {
									_building_info_list[index] = new Notify_BuildingInfo();
								}
								_building_info_list[index].d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
							}
						}
					} else {
						// A missing or null entry returns the cache as it stands, which may still
						// hold elements from an earlier read.
						return _building_info_list;
					}
				}
				return _building_info_list;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					// Storing null under the key makes the next get take the no-data path and
					// return the cache unchanged.
					if (value == null) {
						d["building_info_list"] = null;
					} else {
						// Each element's own d is placed in the map, not a copy, under keys
						// 1..Count; two elements become {1: first.d, 2: second.d}. An empty list
						// stores an empty map. The cache field is not touched here, and the next
						// get rebuilds or refreshes it from this map.
						var _value_map = new System.Collections.Generic.Dictionary<object, object>();
						for (var i = 0; i < value.Count; i++) {
							_value_map[i + 1] = value[i].d;
						}
						d["building_info_list"] = _value_map;
					}
				}
			}
		}
	}
	/// <summary> 获取大本营信息 </summary>
	public class Request_TownHallInfo : Proto.ProtoBase {
		/// <summary>
		/// Has no fields; the id in t is the whole request.
		/// </summary>
		public Request_TownHallInfo() {
			t = Proto.MsgID.Building.Request_TownHallInfo;
		}
		public Request_TownHallInfo(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_TownHallInfo;
			d = _data;
		}
		
	}
	/// <summary> 推送全量金农场数据 </summary>
	public class Notify_GoldProducerInfoList : Proto.ProtoBase {
		public Notify_GoldProducerInfoList() {
			t = Proto.MsgID.Building.Notify_GoldProducerInfoList;
		}
		public Notify_GoldProducerInfoList(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Notify_GoldProducerInfoList;
			d = _data;
		}
		public class Notify_GoldProducerInfo : Proto.ProtoBase {
			/// <summary>
			/// Element type of goldproducer_info_list; its t is a literal string naming its place
			/// inside Notify_GoldProducerInfoList rather than a MsgID constant.
			/// </summary>
			public Notify_GoldProducerInfo() {
				t = "Building.Notify_GoldProducerInfoList.Notify_GoldProducerInfo";
			}
			public Notify_GoldProducerInfo(System.Collections.Generic.Dictionary<object, object> _data) {
				t = "Building.Notify_GoldProducerInfoList.Notify_GoldProducerInfo";
				d = _data;
			}
			
			/// <summary> 建筑物id </summary>
			public int build_id {
				// Each field is its own key in this element's d, which the list getter points at
				// the matching inner dictionary of the list map.
				get {
					int value = 0;
					if (d != null) {
						object _outdata;
						d.TryGetValue("build_id", out _outdata);
						value = System.Convert.ToInt32(_outdata);
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["build_id"] = value;
					}
				}
			}
			
			/// <summary> 可获取的金币 </summary>
			public int gold {
				// Read as a 32-bit int; 0 when the key is missing.
				get {
					int value = 0;
					if (d != null) {
						object _outdata;
						d.TryGetValue("gold", out _outdata);
						value = System.Convert.ToInt32(_outdata);
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["gold"] = value;
					}
				}
			}
			
			/// <summary> 剩余加速的时间 </summary>
			public int accelerate_time_left {
				// The unit is not fixed by this code; the number is passed through as an int, and
				// 0 when absent.
				get {
					int value = 0;
					if (d != null) {
						object _outdata;
						d.TryGetValue("accelerate_time_left", out _outdata);
						value = System.Convert.ToInt32(_outdata);
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["accelerate_time_left"] = value;
					}
				}
			}
			
			/// <summary> 是否加速过 </summary>
			public bool is_accelerating {
				// A missing key reads as false. A stored value must be a boxed bool, because the
				// (bool) unbox does not convert ints or strings and throws InvalidCastException
				// for them.
				get {
					bool value = false;
					if (d != null) {
						object _outdata;
						d.TryGetValue("is_accelerating", out _outdata);
						value = (_outdata == null) ? false : (bool)_outdata;
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["is_accelerating"] = value;
					}
				}
			}
			
			/// <summary> 加速开始的时间戳 </summary>
			public int accelerate_start_ts {
				// Held as a 32-bit int; if d holds a number outside the int range, Convert.ToInt32
				// throws OverflowException.
				get {
					int value = 0;
					if (d != null) {
						object _outdata;
						d.TryGetValue("accelerate_start_ts", out _outdata);
						value = System.Convert.ToInt32(_outdata);
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["accelerate_start_ts"] = value;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Cache for goldproducer_info_list, kept in step with d by the getter in the same way as
		/// the building list cache.
		/// </summary>
		private System.Collections.Generic.List<Notify_GoldProducerInfoList.Notify_GoldProducerInfo> _goldproducer_info_list;
		
		public System.Collections.Generic.List<Notify_GoldProducerInfoList.Notify_GoldProducerInfo> goldproducer_info_list {
			// Same 1-based decode and caching as building_info_list: a count change rebuilds the
			// list, and equal counts keep the wrappers and replace their d.
			get {
				if (_goldproducer_info_list == null) {
					_goldproducer_info_list = new System.Collections.Generic.List<Notify_GoldProducerInfoList.Notify_GoldProducerInfo>();
				}
				if (d != null) {
					object _outdata;
					d.TryGetValue("goldproducer_info_list", out _outdata);
					if (_outdata != null) {
						var _data_map = _outdata as System.Collections.Generic.Dictionary<object, object>;
						if (_goldproducer_info_list.Count != _data_map.Count) {
							_goldproducer_info_list.Clear();
							foreach (var _skey in _data_map) {
								var value = new Notify_GoldProducerInfoList.Notify_GoldProducerInfo();
								value.d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
								_goldproducer_info_list.Insert(System.Convert.ToInt32(_skey.Key) - 1, value);
							}
						} else {
							foreach (var _skey in _data_map) {
								var index = System.Convert.ToInt32(_skey.Key) - 1;
								if (_goldproducer_info_list[index] == null) {
									_goldproducer_info_list[index] = new Notify_GoldProducerInfoList.Notify_GoldProducerInfo();
								}
								_goldproducer_info_list[index].d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
							}
						}
					} else {
						return _goldproducer_info_list;
					}
				}
				return _goldproducer_info_list;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					if (value == null) {
						d["goldproducer_info_list"] = null;
					} else  if (value.Count > 0){
						var _value_map = new System.Collections.Generic.Dictionary<object, object>();
						for (var i = 0; i < value.Count; i++) {
							_value_map[i + 1] = value[i].d;
						}
						d["goldproducer_info_list"] = _value_map;
					}
				}
			}
		}
		
		/// <summary> 类型 </summary>
		public Proto.Common.Target target {
			// Shares d with the list; the enum is stored as an int, and a missing key reads as
			// Target value 0.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("target", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.Target)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["target"] = System.Convert.ToInt32(value);
				}
			}
		}
		
	}
	/// <summary> 推送全量自然对象数据 </summary>
	public class Notify_NaturalObjectInfoList : Proto.ProtoBase {
		public Notify_NaturalObjectInfoList() {
			t = Proto.MsgID.Building.Notify_NaturalObjectInfoList;
		}
		/// <summary>
		/// Wraps a received table; the natural object list is decoded from it when first read.
		/// </summary>
		public Notify_NaturalObjectInfoList(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Notify_NaturalObjectInfoList;
			d = _data;
		}
		
		/// <summary>
		/// Cache for natural_object_info_list; it lives as long as this message and is refreshed on
		/// each get.
		/// </summary>
		private System.Collections.Generic.List<Notify_NaturalObjectInfo> _natural_object_info_list;
		
		public System.Collections.Generic.List<Notify_NaturalObjectInfo> natural_object_info_list {
			// Decodes into Notify_NaturalObjectInfo wrappers whose d points at the map's inner
			// dictionaries, following the same count rule as the other lists.
			get {
				if (_natural_object_info_list == null) {
					_natural_object_info_list = new System.Collections.Generic.List<Notify_NaturalObjectInfo>();
				}
				if (d != null) {
					object _outdata;
					d.TryGetValue("natural_object_info_list", out _outdata);
					if (_outdata != null) {
						var _data_map = _outdata as System.Collections.Generic.Dictionary<object, object>;
						if (_natural_object_info_list.Count != _data_map.Count) {
							_natural_object_info_list.Clear();
							foreach (var _skey in _data_map) {
								var value = new Notify_NaturalObjectInfo();
								value.d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
								_natural_object_info_list.Insert(System.Convert.ToInt32(_skey.Key) - 1, value);
							}
						} else {
							foreach (var _skey in _data_map) {
								var index = System.Convert.ToInt32(_skey.Key) - 1;
								if (_natural_object_info_list[index] == null) {
									_natural_object_info_list[index] = new Notify_NaturalObjectInfo();
								}
								_natural_object_info_list[index].d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
							}
						}
					} else {
						return _natural_object_info_list;
					}
				}
				return _natural_object_info_list;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					if (value == null) {
						d["natural_object_info_list"] = null;
					} else  if (value.Count > 0){
						var _value_map = new System.Collections.Generic.Dictionary<object, object>();
						for (var i = 0; i < value.Count; i++) {
							_value_map[i + 1] = value[i].d;
						}
						d["natural_object_info_list"] = _value_map;
					}
				}
			}
		}
	}
	/// <summary> 推送金库数据 </summary>
	public class Notify_GoldStorageInfoList : Proto.ProtoBase {
		public Notify_GoldStorageInfoList() {
			t = Proto.MsgID.Building.Notify_GoldStorageInfoList;
		}
		public Notify_GoldStorageInfoList(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Notify_GoldStorageInfoList;
			d = _data;
		}
		public class Notify_GoldStorageInfo : Proto.ProtoBase {
			/// <summary>
			/// Element type of goldstorage_info_list; t is the literal dotted path of this nested
			/// class.
			/// </summary>
			public Notify_GoldStorageInfo() {
				t = "Building.Notify_GoldStorageInfoList.Notify_GoldStorageInfo";
			}
			public Notify_GoldStorageInfo(System.Collections.Generic.Dictionary<object, object> _data) {
				t = "Building.Notify_GoldStorageInfoList.Notify_GoldStorageInfo";
				d = _data;
			}
			
			/// <summary> 金库当前金额 </summary>
			public int gold {
				// Stored under "gold", the same key name the gold producer element uses, but in
				// this element's own dictionary.
				get {
					int value = 0;
					if (d != null) {
						object _outdata;
						d.TryGetValue("gold", out _outdata);
						value = System.Convert.ToInt32(_outdata);
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["gold"] = value;
					}
				}
			}
			
			/// <summary> 建筑物id </summary>
			public int build_id {
				get {
					int value = 0;
					if (d != null) {
						object _outdata;
						d.TryGetValue("build_id", out _outdata);
						value = System.Convert.ToInt32(_outdata);
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["build_id"] = value;
					}
				}
			}
			
			/// <summary> 是否加速过 </summary>
			public bool is_accelerating {
				// Same unboxing rule as the producer element: false when missing, and only a boxed
				// bool is accepted.
				get {
					bool value = false;
					if (d != null) {
						object _outdata;
						d.TryGetValue("is_accelerating", out _outdata);
						value = (_outdata == null) ? false : (bool)_outdata;
					}
					return value;
				}
				set {
					if (d == null) {
						d = new System.Collections.Generic.Dictionary<object, object>();
					}
					if (d != null) {
						d["is_accelerating"] = value;
					}
				}
			}
			
		}
		
		/// <summary> 类型 </summary>
		public Proto.Common.Target target {
			// Stored as an int beside the list in the same d; value 0 when never set.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("target", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.Target)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["target"] = System.Convert.ToInt32(value);
				}
			}
		}
		
		/// <summary>
		/// Cache for goldstorage_info_list, built by the getter below and not updated by the
		/// setter.
		/// </summary>
		private System.Collections.Generic.List<Notify_GoldStorageInfoList.Notify_GoldStorageInfo> _goldstorage_info_list;
		
		public System.Collections.Generic.List<Notify_GoldStorageInfoList.Notify_GoldStorageInfo> goldstorage_info_list {
			// Same 1-based decode: for map keys 1 and 2 with an empty cache, wrappers go to
			// indexes 0 and 1; a later read with two entries reuses both wrappers.
			get {
				if (_goldstorage_info_list == null) {
					_goldstorage_info_list = new System.Collections.Generic.List<Notify_GoldStorageInfoList.Notify_GoldStorageInfo>();
				}
				if (d != null) {
					object _outdata;
					d.TryGetValue("goldstorage_info_list", out _outdata);
					if (_outdata != null) {
						var _data_map = _outdata as System.Collections.Generic.Dictionary<object, object>;
						if (_goldstorage_info_list.Count != _data_map.Count) {
							_goldstorage_info_list.Clear();
							foreach (var _skey in _data_map) {
								var value = new Notify_GoldStorageInfoList.Notify_GoldStorageInfo();
								value.d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
								_goldstorage_info_list.Insert(System.Convert.ToInt32(_skey.Key) - 1, value);
							}
						} else {
							foreach (var _skey in _data_map) {
								var index = System.Convert.ToInt32(_skey.Key) - 1;
								if (_goldstorage_info_list[index] == null) {
									_goldstorage_info_list[index] = new Notify_GoldStorageInfoList.Notify_GoldStorageInfo();
								}
								_goldstorage_info_list[index].d = _skey.Value as System.Collections.Generic.Dictionary<object, object>;
							}
						}
					} else {
						return _goldstorage_info_list;
					}
				}
				return _goldstorage_info_list;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					if (value == null) {
						d["goldstorage_info_list"] = null;
					} else  if (value.Count > 0){
						var _value_map = new System.Collections.Generic.Dictionary<object, object>();
						for (var i = 0; i < value.Count; i++) {
							_value_map[i + 1] = value[i].d;
						}
						d["goldstorage_info_list"] = _value_map;
					}
				}
			}
		}
	}
	/// <summary> 推送金农场的信息 </summary>
	public class Response_GoldProducerInfo : Proto.ProtoBase {
		/// <summary>
		/// Holds only desc and code; any other data sent with it stays in d without a property.
		/// </summary>
		public Response_GoldProducerInfo() {
			t = Proto.MsgID.Building.Response_GoldProducerInfo;
		}
		public Response_GoldProducerInfo(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_GoldProducerInfo;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			// A missing code reads as ErrorCode value 0, the same default as in every other
			// response here.
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
		
	}
	/// <summary> 加速 </summary>
	public class Request_Accelerate : Proto.ProtoBase {
		/// <summary>
		/// Carries the building id in d under "id".
		/// </summary>
		public Request_Accelerate() {
			t = Proto.MsgID.Building.Request_Accelerate;
		}
		public Request_Accelerate(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_Accelerate;
			d = _data;
		}
		
		/// <summary> 建筑物id </summary>
		public int id {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("id", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["id"] = value;
				}
			}
		}
		
	}
	/// <summary> 添加士兵结果 </summary>
	public class Response_AddSoldier : Proto.ProtoBase {
		/// <summary>
		/// Holds only desc and code, with the same empty-string and zero defaults as the other
		/// responses.
		/// </summary>
		public Response_AddSoldier() {
			t = Proto.MsgID.Building.Response_AddSoldier;
		}
		public Response_AddSoldier(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_AddSoldier;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
	}
	/// <summary> 取消建筑 </summary>
	public class Response_Cancel : Proto.ProtoBase {
		/// <summary>
		/// Same two fields; t is the only thing that marks it as Response_Cancel.
		/// </summary>
		public Response_Cancel() {
			t = Proto.MsgID.Building.Response_Cancel;
		}
		public Response_Cancel(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_Cancel;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
	}
	/// <summary> 移动墙体 </summary>
	public class Response_MoveWall : Proto.ProtoBase {
		/// <summary>
		/// Same desc and code layout; t sets it apart from the other responses.
		/// </summary>
		public Response_MoveWall() {
			t = Proto.MsgID.Building.Response_MoveWall;
		}
		public Response_MoveWall(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Response_MoveWall;
			d = _data;
		}
		
		/// <summary> 描述 </summary>
		public string desc {
			get {
				string value = null;
				if (d != null) {
					object _outdata;
					d.TryGetValue("desc", out _outdata);
					value = (string)_outdata;
				}
				if (value == null) {
					value =  string.Empty;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["desc"] = value;
				}
			}
		}
		
		/// <summary> 错误码 </summary>
		public Proto.Common.ErrorCode code {
			get {
				int value = 0;
				if (d != null) {
					object _outdata;
					d.TryGetValue("code", out _outdata);
					value = System.Convert.ToInt32(_outdata);
				}
				return (Proto.Common.ErrorCode)value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["code"] = System.Convert.ToInt32(value);
				}
			}
		}
		
	}
	/// <summary> 获取金库信息 </summary>
	public class Request_GoldStorageInfo : Proto.ProtoBase {
		/// <summary>
		/// Has no fields; t alone names the request.
		/// </summary>
		public Request_GoldStorageInfo() {
			t = Proto.MsgID.Building.Request_GoldStorageInfo;
		}
		public Request_GoldStorageInfo(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_GoldStorageInfo;
			d = _data;
		}
		
	}
	/// <summary> 完成魔法学习施法任务 </summary>
	public class Request_FinishSpell : Proto.ProtoBase {
		/// <summary>
		/// Holds the single flag is_finish_all.
		/// </summary>
		public Request_FinishSpell() {
			t = Proto.MsgID.Building.Request_FinishSpell;
		}
		public Request_FinishSpell(System.Collections.Generic.Dictionary<object, object> _data) {
			t = Proto.MsgID.Building.Request_FinishSpell;
			d = _data;
		}
		
		/// <summary> 是否完成所有 </summary>
		public bool is_finish_all {
			// Until the setter runs, d holds no is_finish_all key and readers get false; once set,
			// the stored boxed bool is returned as is.
			get {
				bool value = false;
				if (d != null) {
					object _outdata;
					d.TryGetValue("is_finish_all", out _outdata);
					value = (_outdata == null) ? false : (bool)_outdata;
				}
				return value;
			}
			set {
				if (d == null) {
					d = new System.Collections.Generic.Dictionary<object, object>();
				}
				if (d != null) {
					d["is_finish_all"] = value;
				}
			}
		}
		
	}
}
}
