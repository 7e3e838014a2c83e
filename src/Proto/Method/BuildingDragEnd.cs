/*
 * Holds a BuildingDragEnd message whose only field is a nested "position" dictionary read from d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class BuildingDragEnd : ProtoBase
	{
		public BuildingDragEnd()
		{
			t = Proto.MsgID.Method.BuildingDragEnd;
		}

		public BuildingDragEnd(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.BuildingDragEnd;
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
						// The first read of a missing entry inserts an empty dictionary, so the
						// getter changes d and repeat reads return the same object.
						value = new Dictionary<object, object>();
						d.Add("position", value);
					}	
				}
				return value;
			}
		}
	}
}
