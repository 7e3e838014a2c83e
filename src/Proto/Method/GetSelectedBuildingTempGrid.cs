/*
 * Builds a field-less GetSelectedBuildingTempGrid message; one constructor only sets t, and the
 * other also keeps the given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class GetSelectedBuildingTempGrid : ProtoBase
	{
		public GetSelectedBuildingTempGrid()
		{
			t = Proto.MsgID.Method.GetSelectedBuildingTempGrid;
		}

		public GetSelectedBuildingTempGrid(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.GetSelectedBuildingTempGrid;
			d = _data;
		}
	}
}
