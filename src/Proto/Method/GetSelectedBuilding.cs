/*
 * Builds a field-less GetSelectedBuilding message; the dictionary constructor stores the passed
 * reference as d without copying it.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class GetSelectedBuilding : ProtoBase
	{
		public GetSelectedBuilding()
		{
			t = Proto.MsgID.Method.GetSelectedBuilding;
		}

		public GetSelectedBuilding(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.GetSelectedBuilding;
			d = _data;
		}
	}
}
