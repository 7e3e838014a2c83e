/*
 * Holds a ToggleSelectBuilding message with a single integer "id" entry in d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class ToggleSelectBuilding : ProtoBase
	{
		public ToggleSelectBuilding()
		{
			t = Proto.MsgID.Method.ToggleSelectBuilding;
		}

		public ToggleSelectBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.ToggleSelectBuilding;
			d = _data;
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
					// A missing entry reads as 0; a stored double such as 1.5 rounds to even and
					// gives 2.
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
