/*
 * Carries one integer, u_id, stored under "u_id" in d; both constructors set t to
 * MsgID.PVP.Request_PVPCanRevenge, and the second uses the caller's dictionary as d.
 */
using System.Collections.Generic;
using LitJson;
using System;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    /// <summary>
    /// 是否能报仇
    /// </summary>
    public class Request_PVPCanRevenge : ProtoBase {
        public Request_PVPCanRevenge(){
            t = MsgID.PVP.Request_PVPCanRevenge;
        }
        
        public Request_PVPCanRevenge(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Request_PVPCanRevenge;
            d = _data;
        }

        /// <summary>
        /// 用户UID
        /// </summary>
        public int u_id{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("u_id", out tmp);
                    // An absent "u_id" or a null d reads as 0, so 0 cannot be told apart from an
                    // unset id.
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                // Creating d here lets u_id be set on an object built without a dictionary.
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
