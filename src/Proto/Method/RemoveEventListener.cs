/*
 * Carries a RemoveEventListener message with one string "name" entry of d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class RemoveEventListener : ProtoBase
	{
		public RemoveEventListener()
		{
			t = Proto.MsgID.Method.RemoveEventListener;
		}

		public RemoveEventListener(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.RemoveEventListener;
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
					// This is a direct cast, so non-string values throw InvalidCastException, and
					// a null or missing entry becomes string.Empty below.
					value = (string)vo;
				}
				if (value == null)
					value = string.Empty;
				return value;
			}
			set
			{
				// Creates d on first write when it is null.
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["name"] = value;
			}
		}
	}
}
