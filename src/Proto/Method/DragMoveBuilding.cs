/*
 * Carries a DragMoveBuilding message with an integer "gid" and float "x" and "y" entries of d;
 * each setter creates d when it is null and overwrites the key.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class DragMoveBuilding : ProtoBase
	{
		public DragMoveBuilding()
		{
			t = Proto.MsgID.Method.DragMoveBuilding;
		}

		public DragMoveBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.DragMoveBuilding;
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

		public float x
		{
			get
			{
				float value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("x", out vo);
					// Convert.ToSingle reads a missing entry as 0 and narrows a stored double, so
					// 0.1 comes back as the nearest float rather than exactly 0.1.
					value = Convert.ToSingle(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				// The value is stored as a boxed float, so the getter reads back the same value
				// unchanged.
				if (d != null)
					d["x"] = value;
			}
		}

		public float y
		{
			get
			{
				float value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("y", out vo);
					value = Convert.ToSingle(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["y"] = value;
			}
		}
	}
}
