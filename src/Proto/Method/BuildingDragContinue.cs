/*
 * Exposes the "position" entry of d for a BuildingDragContinue message as a nested dictionary that
 * callers fill in place.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class BuildingDragContinue : ProtoBase
	{
		public BuildingDragContinue()
		{
			t = Proto.MsgID.Method.BuildingDragContinue;
		}

		public BuildingDragContinue(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.BuildingDragContinue;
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
						// Reading creates and stores an empty dictionary when none exists; when d
						// is null the getter returns null instead.
						value = new Dictionary<object, object>();
						d.Add("position", value);
					}	
				}
				return value;
			}
		}
	}
}
