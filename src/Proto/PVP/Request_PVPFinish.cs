/*
 * Maps a PVP finish message onto d. Scalar properties read and write one key each, with absent
 * keys reading as 0, false or string.Empty; gain, loss and cost have only getters, which return
 * nested dictionaries and add an empty one when the key is absent. other_hero_list and hero_list
 * translate between a List<Proto.Hero.BattleHeroInfo> and a dictionary keyed 1 to n: each getter
 * refreshes its own cached list from d on every read, and each setter writes only to d, leaving
 * the cache for the next read to bring in line.
 */
using System.Collections.Generic;
using LitJson;
using System;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    /// <summary>
    /// PVP结束
    /// </summary>
    public class Request_PVPFinish : ProtoBase {
        public Request_PVPFinish(){
            t = MsgID.PVP.Request_PVPFinish;
        }
        
        public Request_PVPFinish(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Request_PVPFinish;
            d = _data;
        }

        /// <summary>
        /// 星级
        /// </summary>
        public int star{
            // An absent star reads as 0 through Convert.ToInt32(null).
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("star", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["star"] = value;
                }
            }
        }

        /// <summary>
        /// 战报加密
        /// </summary>
        public int rate{
            // rate is read as a plain int with no transformation in this getter; a missing entry
            // gives 0.
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("rate", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["rate"] = value;
                }
            }
        }
        
        /// <summary>
        /// Cached list handed out by other_hero_list; created once, then refilled or updated from d
        /// on each get, so a caller holding it sees later refreshes.
        /// </summary>
        private System.Collections.Generic.List<Proto.Hero.BattleHeroInfo> _other_hero_list = null;

        /// <summary>
        /// 对方英雄状态
        /// </summary>
        public System.Collections.Generic.List<Proto.Hero.BattleHeroInfo> other_hero_list{
            get{
                // The same list object is returned on every path, including a null d, in which
                // case its contents stay as they were.
                if(_other_hero_list == null)
                {
                     _other_hero_list = new System.Collections.Generic.List<Proto.Hero.BattleHeroInfo>();
                }
                if(d != null){
                    object tmp;
                    d.TryGetValue("other_hero_list", out tmp);
                    if(tmp != null)
                    {
                        // The entry must be a dictionary keyed by 1-based position, for example
                        // {1: heroA, 2: heroB}.
                        System.Collections.Generic.Dictionary<object, object> t = tmp as System.Collections.Generic.Dictionary<object, object>;
                        // A different count rebuilds the list from scratch; an equal count keeps
                        // the existing wrappers and only swaps their d, so BattleHeroInfo objects
                        // returned earlier keep reflecting d.
                        if(_other_hero_list.Count != t.Count)
                        {
                            _other_hero_list.Clear();
                            foreach(System.Collections.Generic.KeyValuePair<object, object> pair in t)
                            {
                                Proto.Hero.BattleHeroInfo ob = new Proto.Hero.BattleHeroInfo();
                                ob.d = pair.Value as System.Collections.Generic.Dictionary<object, object>;
                                // Insert at key - 1 requires keys to come out of the dictionary as
                                // 1, 2, ..., n in that order: keys 1, 2, 3 insert at 0, 1, 2,
                                // while a first key of 2 would insert at 1 into an empty list and
                                // throw ArgumentOutOfRangeException. A key stored as the string
                                // "2" converts to 2 the same as an int.
                                _other_hero_list.Insert(System.Convert.ToInt32(pair.Key) - 1, ob);
                            }
                        }
                        else
                        {
                            foreach(System.Collections.Generic.KeyValuePair<object, object> pair in t)
                            {
                                // Equal counts assume every key - 1 falls in 0..Count-1; a key
                                // outside that range makes the indexer throw.
                                int index = System.Convert.ToInt32(pair.Key) - 1;
                                if (_other_hero_list[index] == null)
                                {
                                    // A null slot gets a fresh wrapper before its d is assigned.
                                    _other_hero_list[index] = new Proto.Hero.BattleHeroInfo();
                                }
                                _other_hero_list[index].d = pair.Value as System.Collections.Generic.Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        // With no entry under the key, or a stored null, the cache is returned
                        // untouched, so a list read earlier keeps showing its old heroes.
                        return _other_hero_list;
                    }
                }
                return _other_hero_list;
            }
            // Writes only to d; _other_hero_list is not touched here, and the next get reconciles
            // it with what was written.
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    if(value == null)
                    {
                        // A null list stores a null entry, which the getter treats the same as an
                        // absent key.
                        d["other_hero_list"] = null;
                    }
                    else
                    {
                        // An empty list writes nothing, so an earlier non-empty entry stays in d
                        // and is still read back.
                        if(value.Count > 0)
                        {
                            System.Collections.Generic.Dictionary<object, object> dic = new System.Collections.Generic.Dictionary<object, object>();
                            for(int i=0;i<value.Count;++i)
                            {
                                // Positions become 1-based keys: a two-item list turns into {1:
                                // first.d, 2: second.d}, which the getter maps back with key - 1.
                                // Each element's d is stored by reference, and a null element
                                // throws NullReferenceException here.
                                dic[i+1] = value[i].d;
                            }
                            d["other_hero_list"] = dic;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Separate cache for hero_list, kept in step with d["hero_list"] by the same rules as
        /// _other_hero_list.
        /// </summary>
        private System.Collections.Generic.List<Proto.Hero.BattleHeroInfo> _hero_list = null;

        /// <summary>
        /// 我的英雄
        /// </summary>
        public System.Collections.Generic.List<Proto.Hero.BattleHeroInfo> hero_list{
            get{
                if(_hero_list == null)
                {
                     _hero_list = new System.Collections.Generic.List<Proto.Hero.BattleHeroInfo>();
                }
                if(d != null){
                    object tmp;
                    d.TryGetValue("hero_list", out tmp);
                    // Reads "hero_list" exactly as other_hero_list reads its key: absent or null
                    // leaves the cache as it is.
                    if(tmp != null)
                    {
                        System.Collections.Generic.Dictionary<object, object> t = tmp as System.Collections.Generic.Dictionary<object, object>;
                        // A count change clears and rebuilds; otherwise each existing wrapper gets
                        // the new dictionary in place.
                        if(_hero_list.Count != t.Count)
                        {
                            _hero_list.Clear();
                            foreach(System.Collections.Generic.KeyValuePair<object, object> pair in t)
                            {
                                Proto.Hero.BattleHeroInfo ob = new Proto.Hero.BattleHeroInfo();
                                ob.d = pair.Value as System.Collections.Generic.Dictionary<object, object>;
                                // Same ordering requirement as above: keys must enumerate 1, 2,
                                // ..., n, or Insert throws ArgumentOutOfRangeException.
                                _hero_list.Insert(System.Convert.ToInt32(pair.Key) - 1, ob);
                            }
                        }
                        else
                        {
                            foreach(System.Collections.Generic.KeyValuePair<object, object> pair in t)
                            {
                                int index = System.Convert.ToInt32(pair.Key) - 1;
                                if (_hero_list[index] == null)
                                {
                                    _hero_list[index] = new Proto.Hero.BattleHeroInfo();
                                }
                                _hero_list[index].d = pair.Value as System.Collections.Generic.Dictionary<object, object>;
                            }
                        }
                    }
                    else
                    {
                        return _hero_list;
                    }
                }
                return _hero_list;
            }
            // Does not refresh _hero_list; only d changes until the next get.
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    if(value == null)
                    {
                        d["hero_list"] = null;
                    }
                    else
                    {
                        // Setting an empty list leaves any earlier "hero_list" entry in d
                        // unchanged.
                        if(value.Count > 0)
                        {
                            System.Collections.Generic.Dictionary<object, object> dic = new System.Collections.Generic.Dictionary<object, object>();
                            for(int i=0;i<value.Count;++i)
                            {
                                // For [a, b, c] this builds {1: a.d, 2: b.d, 3: c.d}.
                                dic[i+1] = value[i].d;
                            }
                            d["hero_list"] = dic;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// 是否胜利
        /// </summary>
        public bool win{
            get{
                bool retValue = false;
                if(d != null){
                    object tmp;
                    d.TryGetValue("win", out tmp);
                    // Absent means false; any stored value must unbox as bool or the cast throws
                    // InvalidCastException.
                    retValue = tmp == null ? false : (bool)tmp;
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["win"] = value;
                }
            }
        }
        
        /// <summary>
        /// 获得
        /// </summary>
        public System.Collections.Generic.Dictionary<object, object> gain{
            // Returns the nested "gain" dictionary by reference, adding an empty one to d when the
            // key is absent so callers can fill it in place; a null d gives null.
            get{
                System.Collections.Generic.Dictionary<object, object> retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("gain", out tmp);
                    if(tmp != null){
                        retValue = tmp as System.Collections.Generic.Dictionary<object, object>;
                    } else {
                        retValue = new System.Collections.Generic.Dictionary<object, object>();
                        d.Add("gain", retValue);
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 损失
        /// </summary>
        public System.Collections.Generic.Dictionary<object, object> loss{
            get{
                System.Collections.Generic.Dictionary<object, object> retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("loss", out tmp);
                    if(tmp != null){
                        // A value that is not a Dictionary<object, object> makes the as-cast
                        // return null.
                        retValue = tmp as System.Collections.Generic.Dictionary<object, object>;
                    } else {
                        retValue = new System.Collections.Generic.Dictionary<object, object>();
                        d.Add("loss", retValue);
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public System.Collections.Generic.Dictionary<object, object> cost{
            // Same pattern as gain: reading cost on a message without it adds an empty "cost"
            // dictionary to d.
            get{
                System.Collections.Generic.Dictionary<object, object> retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("cost", out tmp);
                    if(tmp != null){
                        retValue = tmp as System.Collections.Generic.Dictionary<object, object>;
                    } else {
                        retValue = new System.Collections.Generic.Dictionary<object, object>();
                        d.Add("cost", retValue);
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 玩家名称
        /// </summary>
        public string name{
            get{
                string retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("name", out tmp);
                    retValue = (string)tmp;
                }
                // Null becomes string.Empty; a non-string entry throws at the cast above.
                if(retValue == null){
                    retValue = string.Empty;
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["name"] = value;
                }
            }
        }

        /// <summary>
        /// 对方id
        /// </summary>
        public int u_id{
            get{
                // An absent u_id reads as 0, the same as an explicit 0.
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("u_id", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["u_id"] = value;
                }
            }
        }
    }
}
