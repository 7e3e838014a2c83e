/*
 * Carries a DispatchEvent message that pairs a string "name" with a nested "args" dictionary, both
 * stored as entries of d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class DispatchEvent : ProtoBase
	{
		public DispatchEvent()
		{
			t = Proto.MsgID.Method.DispatchEvent;
		}

		public DispatchEvent(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.DispatchEvent;
			d = _data;
		}

		public string name
		{
			get
			{
				string value = null;
				if (d !=null)
				{
					object vo;
					d.TryGetValue("name", out vo);
					// This is a cast, not a conversion: a stored non-string throws
					// InvalidCastException, while a missing entry becomes string.Empty below.
					value = (string)vo;
				}
				if (value == null)
					value = string.Empty;
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["name"] = value;
			}
		}

		public Dictionary<object, object> args
		{
			get
			{
				Dictionary<object, object> value = null;
				if (d != null)
				{
					object vo;
					d.TryGetValue("args", out vo);
					if (vo != null)
						value = vo as Dictionary<object, object>;
					else
					{
						// Missing args are created empty and stored, so callers can fill the
						// returned dictionary and its entries remain part of d.
						value = new Dictionary<object, object>();
						d.Add("args", value);
					}	
				}
				return value;
			}
		}
	}
}
