/*
 * Carries an UnSelectBuilding message with two integer entries of d, "gid" and "id", both of which
 * read as 0 when absent.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class UnSelectBuilding : ProtoBase
	{
		public UnSelectBuilding()
		{
			t = Proto.MsgID.Method.UnSelectBuilding;
		}

		public UnSelectBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.UnSelectBuilding;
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
					// Convert.ToInt32 accepts any convertible number or numeric string; a
					// non-convertible object throws InvalidCastException.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				// When d is null the setter creates it first, so either field can be assigned
				// before the other.
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["gid"] = value;
			}
		}

		public int id
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("id", out vo);
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["id"] = value;
			}
		}
	}
}
