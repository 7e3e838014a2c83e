/*
 * Adds no properties of its own: each constructor sets t to MsgID.PVP.Request_LoginPVPReport, and
 * the overload taking a dictionary stores it as d unchanged.
 */
using System.Collections.Generic;
using LitJson;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    /// <summary>
    /// PVP的战报
    /// </summary>
    public class Request_LoginPVPReport : ProtoBase {
        public Request_LoginPVPReport(){
            t = MsgID.PVP.Request_LoginPVPReport;
        }
        
        public Request_LoginPVPReport(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Request_LoginPVPReport;
            d = _data;
        }
    }
}
