/*
 * A request with no fields of its own. It carries only the PVE info message id in t and whatever
 * dictionary is passed in.
 */
using System.Collections.Generic;

namespace Proto.PVE
{
    public class Request_PVEInfo : ProtoBase
    {
        public Request_PVEInfo()
        {
            t = Proto.MsgID.PVE.Request_PVEInfo;
        }

        public Request_PVEInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Request_PVEInfo;
            d = _data;
        }
    }

}
