/*
 * Defines no typed properties; both constructors set t to MsgID.PVP.Request_PVPReport, and the
 * dictionary overload keeps the caller's dictionary as d.
 */
using System.Collections.Generic;
using LitJson;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    /// <summary>
    /// 上传战报
    /// </summary>
    public class Request_PVPReport : ProtoBase {
        public Request_PVPReport(){
            t = MsgID.PVP.Request_PVPReport;
        }
        
        public Request_PVPReport(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Request_PVPReport;
            d = _data;
        }
    }
}
