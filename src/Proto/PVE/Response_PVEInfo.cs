/*
 * Wraps the reply to a PVE info request. desc and code are stored in the ProtoBase dictionary d
 * under their own keys, and t holds the reply's message id.
 */
using System;
using System.Collections.Generic;

namespace Proto.PVE
{
    public class Response_PVEInfo : ProtoBase
    {
        public Response_PVEInfo()
        {
            t = Proto.MsgID.PVE.Response_PVEInfo;
        }

        /// <summary>
        /// The received dictionary is kept by reference, so the getters below read it directly. If
        /// it is null, they return "" and 0.
        /// </summary>
        public Response_PVEInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Response_PVEInfo;
            d = _data;
        }

        public string desc
        {
            get
            {
                string value = null;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("desc", out _value);
                    // The entry is cast straight to string. A null entry leads to the empty-string
                    // fallback, and any other type throws.
                    value = (string)_value;
                }
                if (value == null)
                {
                    value = string.Empty;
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
                    d["desc"] = value;
                }
            }
        }

        public Proto.Common.ErrorCode code
        {
            get
            {
                int value = 0;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("code", out _value);
                    value = Convert.ToInt32(_value);
                }

                // Convert.ToInt32 turns a missing code into 0 before the enum cast. The setter
                // stores an int, so the value survives a write and a read.
                return (Proto.Common.ErrorCode)value;
            }
            set
            {
                if (d == null)
                {
                    d = new Dictionary<object, object>();
                }
                if (d != null)
                {
                    d["code"] = Convert.ToInt32(value);
                }
            }
        }
    }

}
