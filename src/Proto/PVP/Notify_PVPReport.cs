/*
 * Exposes a PVP report notice as typed properties over d, each reading and writing the key that
 * matches its own name. Integers pass through Convert.ToInt32, booleans through an unboxing cast,
 * and strings through a cast that turns null into string.Empty, so absent keys read as 0, false or
 * an empty string. Every setter creates d when it is null, while the getters leave a null d alone
 * and return defaults. cost has no setter and is the one getter that changes d, adding an empty
 * dictionary when its key is absent. Both constructors set t to MsgID.PVP.Notify_PVPReport.
 */
using System.Collections.Generic;
using LitJson;
using System;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    /// <summary>
    /// 要求上传战报
    /// </summary>
    public class Notify_PVPReport : ProtoBase {
        public Notify_PVPReport(){
            t = MsgID.PVP.Notify_PVPReport;
        }
        
        public Notify_PVPReport(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Notify_PVPReport;
            d = _data;
        }

        /// <summary>
        /// 级别
        /// </summary>
        public int level{
            get{
                // A missing key reads as 0 because Convert.ToInt32(null) returns 0; a stored
                // double is rounded to the nearest integer with halves going to even (2.5 becomes
                // 2), and a long outside int range throws OverflowException.
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("level", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                // Writes go straight into d, so the value is visible to anything else holding the
                // same dictionary, such as the caller that passed it to the constructor.
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["level"] = value;
                }
            }
        }

        /// <summary>
        /// 星级
        /// </summary>
        public int star{
            get{
                // An absent star and a star of 0 read the same, since both come out of
                // Convert.ToInt32 as 0.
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
        /// 用户UID
        /// </summary>
        public int u_id{
            get{
                // Same int path as level; a stored string such as "42" is also parsed to 42 by
                // Convert.ToInt32.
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

        /// <summary>
        /// 战报加密key
        /// </summary>
        public int rate{
            get{
                // Returned exactly as stored after the int conversion; nothing in this getter
                // transforms the number.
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
        /// 请求进攻的部落
        /// </summary>
        public int clan_id{
            get{
                // clan_id follows the integer rule: 0 when d is null or the key is missing.
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("clan_id", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["clan_id"] = value;
                }
            }
        }

        /// <summary>
        /// 是否是复仇
        /// </summary>
        public bool revenge{
            get{
                bool retValue = false;
                if(d != null){
                    object tmp;
                    d.TryGetValue("revenge", out tmp);
                    // Only null maps to false; any other value must be a boxed bool, so a stored 1
                    // or "true" makes the unboxing cast throw InvalidCastException.
                    retValue = tmp == null ? false : (bool)tmp;
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    // Stores a boxed bool, which is the exact form the getter can unbox.
                    d["revenge"] = value;
                }
            }
        }

        /// <summary>
        /// 称号变化。这个值会加在玩家身上
        /// </summary>
        public int feats{
            get{
                // feats uses the same conversion; a negative stored number comes back negative
                // unchanged.
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("feats", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["feats"] = value;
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
                    // Same rule as revenge: absent means false, and a non-bool value throws at the
                    // cast.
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
        /// 消费
        /// </summary>
        public System.Collections.Generic.Dictionary<object, object> cost{
            // Hands back the nested dictionary itself, so a caller's edits change d directly.
            get{
                System.Collections.Generic.Dictionary<object, object> retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("cost", out tmp);
                    if(tmp != null){
                        // A value of another type under "cost" makes the as-cast yield null
                        // instead of throwing.
                        retValue = tmp as System.Collections.Generic.Dictionary<object, object>;
                    } else {
                        // When "cost" is absent an empty dictionary is added to d and returned, so
                        // the next read gets that same instance; with a null d nothing is added
                        // and null is returned.
                        retValue = new System.Collections.Generic.Dictionary<object, object>();
                        d.Add("cost", retValue);
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 部落名称
        /// </summary>
        public string clan{
            get{
                string retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("clan", out tmp);
                    retValue = (string)tmp;
                }
                // A null entry or a null d reads as string.Empty, so an absent clan and an empty
                // one can't be told apart.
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
                    d["clan"] = value;
                }
            }
        }

        /// <summary>
        /// 战获得的金币
        /// </summary>
        public int gold{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("gold", out tmp);
                    // gold goes through Convert.ToInt32, so a missing entry is 0 rather than an
                    // error.
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["gold"] = value;
                }
            }
        }

        /// <summary>
        /// 损失金币
        /// </summary>
        public int loss_gold{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("loss_gold", out tmp);
                    // loss_gold is read on its own key; neither this getter nor gold derives one
                    // value from the other.
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["loss_gold"] = value;
                }
            }
        }

        /// <summary>
        /// 损失功勋
        /// </summary>
        public int loss_feats{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("loss_feats", out tmp);
                    // Same integer rule; writing 0 stores an explicit 0 that reads identically to
                    // an absent key.
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["loss_feats"] = value;
                }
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
                // name turns null into string.Empty like clan; a non-string entry throws
                // InvalidCastException at the cast above.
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
        /// 战斗时间
        /// </summary>
        public int ts{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("ts", out tmp);
                    // ts is held as int, so a stored long must fit in int range or the conversion
                    // throws OverflowException.
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["ts"] = value;
                }
            }
        }
    }
}
