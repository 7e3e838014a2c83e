/*
 * Holds a DoHeal message with integer "gid" and "num" entries in d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class DoHeal : ProtoBase
	{
		public DoHeal()
		{
			t = Proto.MsgID.Method.DoHeal;
		}

		public DoHeal(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.DoHeal;
			d = _data;
		}

		public int gid
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("gid", out vo);
					// Convert.ToInt32 maps a missing entry to 0 and rounds a stored double to
					// even, so 2.5 becomes 2 and 3.5 becomes 4.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				// Setters create d when it is null, so fields can be assigned without first
				// supplying a dictionary.
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["gid"] = value;
			}
		}

		public int num
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("num", out vo);
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["num"] = value;
			}
		}
	}
}
