/*
 * Wraps the reply to a PVE load request. desc and code are read from and written to the ProtoBase
 * dictionary d under the keys "desc" and "code", and t holds the reply's message id.
 */
using System;
using System.Collections.Generic;

namespace Proto.PVE
{
    public class Response_LoadPVE : ProtoBase
    {
        public Response_LoadPVE()
        {
            t = Proto.MsgID.PVE.Response_LoadPVE;
        }

        /// <summary>
        /// The given dictionary is used as is, not copied, and may be null, in which case the
        /// getters give "" and 0.
        /// </summary>
        public Response_LoadPVE(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Response_LoadPVE;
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
                    // A missing entry casts to null and becomes the empty string below. A
                    // non-string entry makes the cast throw.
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

                // A missing code becomes 0 through Convert.ToInt32 and is then cast to the enum.
                // The setter writes an int, so the value survives a write and a read.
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
