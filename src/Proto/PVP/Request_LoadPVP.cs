/*
 * Declares no typed properties; both constructors only set t to MsgID.PVP.Request_LoadPVP, and the
 * second also adopts the given dictionary as d.
 */
using System.Collections.Generic;
using LitJson;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    public class Request_LoadPVP : ProtoBase {
        public Request_LoadPVP(){
            t = MsgID.PVP.Request_LoadPVP;
        }
        
        public Request_LoadPVP(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Request_LoadPVP;
            d = _data;
        }
    }
}
