/*
 * Exposes the "position" and "id" entries of d for a BuildingDragBegin message as typed properties
 * that read and write d directly.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class BuildingDragBegin : ProtoBase
	{
		public BuildingDragBegin()
		{
			t = Proto.MsgID.Method.BuildingDragBegin;
		}

		public BuildingDragBegin(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.BuildingDragBegin;
			d = _data;
		}

		public Dictionary<object, object> position
		{
			get
			{
				Dictionary<object, object> value = null;
				if (d != null)
				{
					object vo;
					d.TryGetValue("position", out vo);
					if (vo != null)
						value = vo as Dictionary<object, object>;
					else
					{
						// When no entry is found, a new empty dictionary is stored under
						// "position", so this read and later reads share one instance that callers
						// fill in place.
						value = new Dictionary<object, object>();
						d.Add("position", value);
					}	
				}
				return value;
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
					// Convert.ToInt32 turns a missing entry into 0.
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
