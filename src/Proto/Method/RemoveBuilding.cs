/*
 * Carries a RemoveBuilding message with the integers "gid" and "id" and a boolean "flag", each
 * read from and written to d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class RemoveBuilding : ProtoBase
	{
		public RemoveBuilding()
		{
			t = Proto.MsgID.Method.RemoveBuilding;
		}

		public RemoveBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.RemoveBuilding;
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
					// A missing entry reads as 0; Convert.ToInt32 also accepts stored longs and
					// numeric strings.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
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

		public bool flag
		{
			get
			{
				bool value = false;
				if (d != null)
				{
					object vo;
					d.TryGetValue("flag", out vo);
					// This is unboxing, not conversion: a missing or null entry reads as false,
					// but a stored non-bool such as an int throws InvalidCastException.
					value = vo == null ? false : (bool)vo;
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				// The value is stored as a boxed bool, which matches the unboxing in the getter.
				if (d != null)
					d["flag"] = value;
			}
		}
	}
}
