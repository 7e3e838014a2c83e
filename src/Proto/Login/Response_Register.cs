/*
 * Wraps a register reply whose fields live in the ProtoBase dictionary d, with t set to the
 * reply's message id. desc and code read and write that dictionary under fixed string keys, so the
 * object can start empty and be filled, or wrap a dictionary that has already been received.
 */
using System;
using System.Collections.Generic;

namespace Proto.Login
{
    public class Response_Register : ProtoBase
    {
        public Response_Register()
        {
            t = Proto.MsgID.Login.Response_Register;
        }

        /// <summary>
        /// Keeps the given dictionary by reference, so reads and writes through the properties act
        /// on it directly. A null dictionary is allowed and makes the getters return their
        /// defaults.
        /// </summary>
        public Response_Register(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Login.Response_Register;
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
                    // A missing key leaves _value null, which the cast lets through and the next
                    // check turns into an empty string. A value that is not a string makes the
                    // cast throw.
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

                // An absent code reads as 0, because Convert.ToInt32 maps null to 0, and is then
                // cast to the enum. The setter stores the enum as a plain int, so the value
                // survives a write and a read.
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
