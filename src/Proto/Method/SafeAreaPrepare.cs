/*
 * Builds a field-less SafeAreaPrepare message; the dictionary constructor keeps the passed
 * reference as d, uncopied.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class SafeAreaPrepare : ProtoBase
	{
		public SafeAreaPrepare()
		{
			t = Proto.MsgID.Method.SafeAreaPrepare;
		}

		public SafeAreaPrepare(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.SafeAreaPrepare;
			d = _data;
		}
	}
}
