/*
 * Holds a FinishBuilding message with one integer "gid" entry in d, which reads as 0 when missing.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class FinishBuilding : ProtoBase
	{
		public FinishBuilding()
		{
			t = Proto.MsgID.Method.FinishBuilding;
		}

		public FinishBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.FinishBuilding;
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
				// Assigning creates d when it is null and replaces any existing "gid" entry.
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["gid"] = value;
			}
		}
	}
}
