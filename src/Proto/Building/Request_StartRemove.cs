/*
 * Holds one integer, build_id, stored under the "build_id" key of d; both constructors set t to
 * MsgID.Building.Request_StartRemove, and the second also takes the given dictionary as d without
 * copying it.
 */
using System.Collections.Generic;
using LitJson;
using System;
using Proto;
using Proto.Common;

namespace Proto.Building{
    public class Request_StartRemove : ProtoBase {
        public Request_StartRemove(){
            t = MsgID.Building.Request_StartRemove;
        }
        
        public Request_StartRemove(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.Building.Request_StartRemove;
            d = _data;
        }

        /// <summary>
        /// 建筑物ID
        /// </summary>
        public int build_id{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("build_id", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                return retValue;
            }
            set{
                // A null d is replaced with an empty dictionary before the write, so setting
                // build_id does not depend on a dictionary having been supplied.
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["build_id"] = value;
                }
            }
        }
    }
}
