/*
 * Carries an UpdateBuilding message with an integer "gid" and float "time_passed" and "total"
 * entries of d; missing values read as 0.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class UpdateBuilding : ProtoBase
	{
		public UpdateBuilding()
		{
			t = Proto.MsgID.Method.UpdateBuilding;
		}

		public UpdateBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.UpdateBuilding;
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

		public float time_passed
		{
			get
			{
				float value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("time_passed", out vo);
					// Convert.ToSingle narrows a stored double, so 2.5 stays 2.5 but 0.1 becomes
					// the nearest float.
					value = Convert.ToSingle(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				// The value is written as a boxed float, so reading it back returns exactly the
				// value assigned.
				if (d != null)
					d["time_passed"] = value;
			}
		}

		public float total
		{
			get
			{
				float value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("total", out vo);
					// A missing entry reads as 0 here too; a numeric string such as "30" parses to
					// 30.
					value = Convert.ToSingle(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["total"] = value;
			}
		}
	}
}
