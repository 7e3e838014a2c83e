/*
 * A request naming one PVE config by cfgid. The value is stored in the ProtoBase dictionary d
 * under the key "cfgid", and t holds the request's message id.
 */
using System;
using System.Collections.Generic;

namespace Proto.PVE
{
    public class Request_LoadPVE : ProtoBase
    {
        public Request_LoadPVE()
        {
            t = Proto.MsgID.PVE.Request_LoadPVE;
        }

        public Request_LoadPVE(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Request_LoadPVE;
            d = _data;
        }

        public int cfgid
        {
            get
            {
                int value = 0;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("cfgid", out _value);
                    // A null d or a missing key reads as 0. Other numeric types stored by a
                    // decoder are converted to int.
                    value = Convert.ToInt32(_value);
                }
                return value;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    d["cfgid"] = value;
                }
            }
        }

    }

}
