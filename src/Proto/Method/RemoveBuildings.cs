/*
 * A message with no fields, tagged with the RemoveBuildings id; the second constructor also takes
 * a given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class RemoveBuildings : ProtoBase
	{
		public RemoveBuildings() 
		{
			t = MsgID.Method.RemoveBuildings; 
		}

		public RemoveBuildings(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.RemoveBuildings; 
			d = _data; 
		}
	}

}
