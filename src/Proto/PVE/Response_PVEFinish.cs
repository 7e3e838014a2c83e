/*
 * Reply to a finished PVE run. desc and code describe the outcome, gold and soul are integers, and
 * gain is a nested dictionary the caller can fill or read. Each property works on the one
 * dictionary d under its own key, and absent keys read as an empty string, 0, or a newly added
 * empty dictionary.
 */
using System;
using System.Collections.Generic;

namespace Proto.PVE
{
    public class Response_PVEFinish : ProtoBase
    {
        public Response_PVEFinish()
        {
            t = Proto.MsgID.PVE.Response_PVEFinish;
        }

        public Response_PVEFinish(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.PVE.Response_PVEFinish;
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
                    // A missing desc passes the cast as null and is then replaced by an empty
                    // string. Any non-string value throws.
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

                // The enum is stored as an int by the setter, and an absent code reads as the
                // enum's 0 value.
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

        public int gold
        {
            get
            {
                int value = 0;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("gold", out _value);
                    // An absent gold reads as 0, because Convert.ToInt32 maps null to 0.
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
                    d["gold"] = value;
                }
            }
        }

        /// <summary>
        /// gain has no setter, so its contents are changed through the dictionary this getter
        /// returns.
        /// </summary>
        public Dictionary<object, object> gain
        {
            get
            {
                Dictionary<object, object> value = null;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("gain", out _value);

                    if (_value != null)
                    {
                        value = _value as Dictionary<object, object>;
                    }
                    else
                    {
                        // A missing gain is created empty and added to d, so later reads return
                        // the same dictionary. When d is null, null is returned.
                        value = new Dictionary<object, object>();
                        d.Add("gain", value);
                    }
                }
                return value;
            }
        }

        public int soul
        {
            get
            {
                int value = 0;
                if (d != null)
                {
                    object _value;
                    d.TryGetValue("soul", out _value);
                    // soul follows the same rules as gold: stored as an int, and 0 when absent.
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
                    d["soul"] = value;
                }
            }
        }
    }

}
