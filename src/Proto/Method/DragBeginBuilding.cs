/*
 * Carries a DragBeginBuilding message with one integer, "gid", stored in d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class DragBeginBuilding : ProtoBase
	{
		public DragBeginBuilding()
		{
			t = Proto.MsgID.Method.DragBeginBuilding;
		}

		public DragBeginBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.DragBeginBuilding;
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
					// A missing entry reads as 0 because Convert.ToInt32(null) returns 0; a stored
					// string is parsed and may throw FormatException.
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
	}
}
