/*
 * Gives typed access to a soldier status message: three list properties, one optional nested
 * object and a Target enum, all stored under string keys in d. Four nested ProtoBase classes serve
 * as the element types, and each keeps its int fields in its own d. A list is stored as a
 * dictionary keyed from 1 whose values are the element dictionaries. Each read of a list property
 * syncs a cached List against that dictionary, rebuilding the wrappers when the counts differ and
 * re-pointing the existing ones when they match. Missing scalar keys read as 0.
 */
using System;
using System.Collections.Generic;

namespace Proto.Soldier
{
    public class Notify_SoldierInfo : ProtoBase
    {
        public Notify_SoldierInfo()
        {
            t = Proto.MsgID.Soldier.Notify_SoldierInfo;
        }

        public Notify_SoldierInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Soldier.Notify_SoldierInfo;
            d = _data;
        }

	/// <summary>
	/// 兵种基础信息 List<SoldierBaseInfo>
	/// </summary>
	private List<SoldierBaseInfo> _soldier_base_info_list;
        public List<SoldierBaseInfo> soldier_base_info_list
        {
            get {
                // The List instance is created once and kept. Later reads update it in place
                // rather than returning a new list, so a reference a caller already holds is
                // refilled.
                if (_soldier_base_info_list == null) {
                    _soldier_base_info_list = new List<SoldierBaseInfo>();
                }
                if (d != null) {
                    object v;
                    d.TryGetValue("soldier_base_info_list", out v);
                    // A missing or null entry leaves the list as it was: empty on a first read, or
                    // holding the elements from the previous read.
                    if (v != null) {
                        Dictionary<object, object> subList = v as Dictionary<object, object>;
                        // Different sizes mean a full rebuild: the list is cleared and one new
                        // SoldierBaseInfo is made per entry, placed at key-1. Keys must come out
                        // as 1, 2, 3 in turn for those inserts to succeed. For example,
                        // {1:{cfgid:7}, 2:{cfgid:9}} gives wrappers at indices 0 and 1.
                        if (_soldier_base_info_list.Count != subList.Count) {
                            _soldier_base_info_list.Clear();
                            foreach (KeyValuePair<object, object> item in subList) {
                                SoldierBaseInfo newParam = new SoldierBaseInfo();
                                newParam.d = item.Value as Dictionary<object, object>;
                                _soldier_base_info_list.Insert(Convert.ToInt32(item.Key)-1, newParam);
                            }
                        } else {
                            // Equal sizes keep the existing wrapper objects and only point each
                            // one at its new dictionary. An element reference taken earlier
                            // therefore shows the new values. This path needs the keys to be
                            // exactly 1 through Count, so that every key minus one is a valid
                            // index.
                            foreach (KeyValuePair<object, object> item in subList) {
                                int itemKey = Convert.ToInt32(item.Key)-1;
                                // Re-creates a wrapper for a slot holding null, for example one a
                                // caller set to null in the returned list.
                                if (_soldier_base_info_list[itemKey] == null) {
                                    _soldier_base_info_list[itemKey] = new SoldierBaseInfo();
                                }
                                _soldier_base_info_list[itemKey].d = item.Value as Dictionary<object, object>;
                            }
                        }
                    } else {
                        return _soldier_base_info_list;
                    }
                }
                return _soldier_base_info_list;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    // Null writes a null entry, which the getter treats like a missing key. An
                    // empty list writes nothing and leaves the old entry in place.
                    if (value == null) {
                        d["soldier_base_info_list"] = null;
                    } else {
                        if (value.Count > 0) {
                            Dictionary<object, object> newValue = new Dictionary<object, object>();
                            for (int i = 0;i < value.Count; i++) {
                                // Each element contributes its own d under key i+1, so two
                                // wrappers become {1: first.d, 2: second.d}. An element whose d is
                                // null is stored as null, and the getter later wraps it as an
                                // element with a null d.
                                newValue[i + 1] = value[i].d;
                            }
                            d["soldier_base_info_list"] = newValue;
                        }
                    }
                }
            }
        }


	/// <summary>
	/// 正在研发中的物品 ItemInLaboratory
	/// </summary>
	private ItemInLaboratory _item_in_laboratory;
        public ItemInLaboratory item_in_laboratory
        {
            get {
                Dictionary<object, object> itemValue = null;
                if (d != null) {
                    object v;
                    d.TryGetValue("item_in_laboratory", out v);
                    // Unlike the lists, this returns null, not an empty object, when the entry is
                    // missing or isn't a dictionary. When d itself is null, the last cached
                    // wrapper, possibly null, is returned.
                    itemValue = v as Dictionary<object, object>;
                    if (itemValue != null) {
                        // The wrapper is created once and re-pointed at the current dictionary on
                        // each read, so the same object comes back across reads.
                        if (_item_in_laboratory == null) {
                            _item_in_laboratory = new ItemInLaboratory();
                        }
                        _item_in_laboratory.d = itemValue;
                    } else {
                        return null;
                    }
                }
                return _item_in_laboratory;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    // A null entry written here fails the getter's as-cast, so the property then
                    // reads as null.
                    if (value == null) {
                        d["item_in_laboratory"] = null;
                    } else {
                        // A value without a dictionary first gets an empty one. That way the
                        // stored entry is a dictionary the getter accepts, and the caller's object
                        // also ends up with a non-null d.
                        if (value.d == null) {
                            value.d = new Dictionary<object, object>();
                        }
                        d["item_in_laboratory"] = value.d;
                    }
                }
            }
        }


	/// <summary>
	/// 兵营中各类兵当前数量 List<SoldierInBarrack>
	/// </summary>
	private List<SoldierInBarrack> _soldier_in_barrack_list;
        /// <summary>
        /// Follows the same sync and write rules as soldier_base_info_list, applied to the
        /// soldier_in_barrack_list key with SoldierInBarrack wrappers.
        /// </summary>
        public List<SoldierInBarrack> soldier_in_barrack_list
        {
            get {
                if (_soldier_in_barrack_list == null) {
                    _soldier_in_barrack_list = new List<SoldierInBarrack>();
                }
                if (d != null) {
                    object v;
                    d.TryGetValue("soldier_in_barrack_list", out v);
                    if (v != null) {
                        Dictionary<object, object> subList = v as Dictionary<object, object>;
                        if (_soldier_in_barrack_list.Count != subList.Count) {
                            _soldier_in_barrack_list.Clear();
                            foreach (KeyValuePair<object, object> item in subList) {
                                SoldierInBarrack newParam = new SoldierInBarrack();
                                newParam.d = item.Value as Dictionary<object, object>;
                                // With keys coming out as 1, 2, 3, indices 0, 1, 2 are filled in
                                // turn. A gap such as 1 then 3 calls Insert(2, ...) on a
                                // one-element list, which throws ArgumentOutOfRangeException.
                                _soldier_in_barrack_list.Insert(Convert.ToInt32(item.Key)-1, newParam);
                            }
                        } else {
                            foreach (KeyValuePair<object, object> item in subList) {
                                int itemKey = Convert.ToInt32(item.Key)-1;
                                if (_soldier_in_barrack_list[itemKey] == null) {
                                    _soldier_in_barrack_list[itemKey] = new SoldierInBarrack();
                                }
                                _soldier_in_barrack_list[itemKey].d = item.Value as Dictionary<object, object>;
                            }
                        }
                    } else {
                        return _soldier_in_barrack_list;
                    }
                }
                return _soldier_in_barrack_list;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    if (value == null) {
                        d["soldier_in_barrack_list"] = null;
                    } else {
                        // Follows the same write rule as the base list: null writes a null entry,
                        // an empty list leaves the old entry, and anything else is rebuilt with
                        // keys from 1.
                        if (value.Count > 0) {
                            Dictionary<object, object> newValue = new Dictionary<object, object>();
                            for (int i = 0;i < value.Count; i++) {
                                newValue[i + 1] = value[i].d;
                            }
                            d["soldier_in_barrack_list"] = newValue;
                        }
                    }
                }
            }
        }


	/// <summary>
	/// 攻击中各类兵当前数量 List<SoldierInArmyCamp>
	/// </summary>
	private List<SoldierInArmyCamp> _soldier_in_armycap_list;
        /// <summary>
        /// This third list follows the same rules, keyed soldier_in_armycap_list and holding
        /// SoldierInArmyCamp wrappers.
        /// </summary>
        public List<SoldierInArmyCamp> soldier_in_armycap_list
        {
            get {
                if (_soldier_in_armycap_list == null) {
                    _soldier_in_armycap_list = new List<SoldierInArmyCamp>();
                }
                if (d != null) {
                    object v;
                    d.TryGetValue("soldier_in_armycap_list", out v);
                    if (v != null) {
                        Dictionary<object, object> subList = v as Dictionary<object, object>;
                        // Only the count decides between rebuild and re-point. A payload with the
                        // same number of entries reuses the old wrapper objects even if its
                        // contents differ, and their fields then read from the new dictionaries.
                        if (_soldier_in_armycap_list.Count != subList.Count) {
                            _soldier_in_armycap_list.Clear();
                            foreach (KeyValuePair<object, object> item in subList) {
                                SoldierInArmyCamp newParam = new SoldierInArmyCamp();
                                newParam.d = item.Value as Dictionary<object, object>;
                                _soldier_in_armycap_list.Insert(Convert.ToInt32(item.Key)-1, newParam);
                            }
                        } else {
                            foreach (KeyValuePair<object, object> item in subList) {
                                int itemKey = Convert.ToInt32(item.Key)-1;
                                if (_soldier_in_armycap_list[itemKey] == null) {
                                    _soldier_in_armycap_list[itemKey] = new SoldierInArmyCamp();
                                }
                                _soldier_in_armycap_list[itemKey].d = item.Value as Dictionary<object, object>;
                            }
                        }
                    } else {
                        return _soldier_in_armycap_list;
                    }
                }
                return _soldier_in_armycap_list;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    if (value == null) {
                        d["soldier_in_armycap_list"] = null;
                    } else {
                        if (value.Count > 0) {
                            Dictionary<object, object> newValue = new Dictionary<object, object>();
                            for (int i = 0;i < value.Count; i++) {
                                newValue[i + 1] = value[i].d;
                            }
                            d["soldier_in_armycap_list"] = newValue;
                        }
                    }
                }
            }
        }

	/// <summary>
	/// Target 参考enum Target 
	/// </summary>
        public Proto.Common.Target target
        {
            get {
                int value = 0;
                if (d != null) {
                    object v;
                    d.TryGetValue("target", out v);
                    // A missing key converts to 0 and gives the Target member with value 0. Any
                    // other int is cast as is, whether or not a member defines it.
                    value = Convert.ToInt32(v);
                }
                return (Proto.Common.Target)value;
            }
            set {
                if (d == null) {
                    d = new Dictionary<object, object>();
                }
                if (d != null) {
                    // Writes the enum's underlying int so it round-trips through Convert.ToInt32.
                    d["target"] = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// 攻击中各类兵当前数量
        /// </summary>
        public class SoldierInArmyCamp : ProtoBase
        {
            /// <summary>
            /// Element type of soldier_in_armycap_list. Its t is a fixed string rather than a
            /// Proto.MsgID constant, and its properties act only on this element's own d.
            /// </summary>
            public SoldierInArmyCamp()
            {
                t = "Soldier.Notify_SoldierInfo.SoldierInArmyCamp";
            }

            public SoldierInArmyCamp(Dictionary<object, object> _data)
            {
                t = "Soldier.Notify_SoldierInfo.SoldierInArmyCamp";
                d = _data;
            }

	/// <summary>
	/// 兵种配置ID
	/// </summary>
            public int cfgid
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("cfgid", out v);
                        // Every int property in the nested classes reads through Convert.ToInt32.
                        // A missing key gives 0, and a stored long or other numeric type is
                        // narrowed, throwing OverflowException when outside the int range.
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        // Stores the int under its key. Because the getter converts rather than
                        // casts, entries filled from elsewhere may hold any numeric type.
                        d["cfgid"] = value;
                    }
                }
            }

	/// <summary>
	/// 兵种数量
	/// </summary>
            public int num
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("num", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["num"] = value;
                    }
                }
            }

	/// <summary>
	/// 兵种当前等级
	/// </summary>
            public int level
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("level", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["level"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// 兵种基础信息
        /// </summary>
        public class SoldierBaseInfo : ProtoBase
        {
            /// <summary>
            /// Element type of soldier_base_info_list. It has only cfgid and level, both reading 0
            /// when absent.
            /// </summary>
            public SoldierBaseInfo()
            {
                t = "Soldier.Notify_SoldierInfo.SoldierBaseInfo";
            }

            public SoldierBaseInfo(Dictionary<object, object> _data)
            {
                t = "Soldier.Notify_SoldierInfo.SoldierBaseInfo";
                d = _data;
            }

	/// <summary>
	/// 兵种配置ID
	/// </summary>
            public int cfgid
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("cfgid", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["cfgid"] = value;
                    }
                }
            }

	/// <summary>
	/// 兵种当前等级
	/// </summary>
            public int level
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("level", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["level"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// 正在研发中的物品
        /// </summary>
        public class ItemInLaboratory : ProtoBase
        {
            /// <summary>
            /// The single optional object behind item_in_laboratory. Its absence shows up as a null
            /// property on the parent rather than as zero fields.
            /// </summary>
            public ItemInLaboratory()
            {
                t = "Soldier.Notify_SoldierInfo.ItemInLaboratory";
            }

            public ItemInLaboratory(Dictionary<object, object> _data)
            {
                t = "Soldier.Notify_SoldierInfo.ItemInLaboratory";
                d = _data;
            }

	/// <summary>
	/// 升级目的等级
	/// </summary>
            public int level
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("level", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["level"] = value;
                    }
                }
            }

	/// <summary>
	/// time_pass
	/// </summary>
            public int time_pass
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("time_pass", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["time_pass"] = value;
                    }
                }
            }

	/// <summary>
	/// 兵id
	/// </summary>
            public int cfgid
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("cfgid", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["cfgid"] = value;
                    }
                }
            }

	/// <summary>
	/// 完成时间戳
	/// </summary>
            public int ts
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("ts", out v);
                        // ts is read as a 32-bit int, so a stored number beyond Int32.MaxValue
                        // makes Convert.ToInt32 throw OverflowException instead of wrapping.
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["ts"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// 兵营中各类兵当前数量
        /// </summary>
        public class SoldierInBarrack : ProtoBase
        {
            /// <summary>
            /// Element type of soldier_in_barrack_list, with seven int properties that each read 0
            /// when their key is missing.
            /// </summary>
            public SoldierInBarrack()
            {
                t = "Soldier.Notify_SoldierInfo.SoldierInBarrack";
            }

            public SoldierInBarrack(Dictionary<object, object> _data)
            {
                t = "Soldier.Notify_SoldierInfo.SoldierInBarrack";
                d = _data;
            }

	/// <summary>
	/// 兵种当前等级
	/// </summary>
            public int level
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("level", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["level"] = value;
                    }
                }
            }

	/// <summary>
	/// 兵种数量
	/// </summary>
            public int num
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("num", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["num"] = value;
                    }
                }
            }

	/// <summary>
	/// build_id
	/// </summary>
            public int build_id
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("build_id", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["build_id"] = value;
                    }
                }
            }

	/// <summary>
	/// 兵种配置ID
	/// </summary>
            public int cfgid
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("cfgid", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["cfgid"] = value;
                    }
                }
            }

	/// <summary>
	/// time_pass
	/// </summary>
            public int time_pass
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("time_pass", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["time_pass"] = value;
                    }
                }
            }

	/// <summary>
	/// idx
	/// </summary>
            public int idx
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("idx", out v);
                        // idx is read like every other int here. Nothing ties it to the element's
                        // position in the parent list, which comes from the 1-based key instead.
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["idx"] = value;
                    }
                }
            }

	/// <summary>
	/// 完成时间戳
	/// </summary>
            public int ts
            {
                get {
                    int value = 0;
                    if (d != null) {
                        object v;
                        d.TryGetValue("ts", out v);
                        value = Convert.ToInt32(v);
                    }
                    return value;
                }
                set {
                    if (d == null) {
                        d = new Dictionary<object, object>();
                    }
                    if (d != null) {
                        d["ts"] = value;
                    }
                }
            }
        }
    }
}
