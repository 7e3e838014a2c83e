/*
 * A message with no fields, tagged with the SafeAreaClear id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class SafeAreaClear : ProtoBase
	{
		public SafeAreaClear() 
		{
			t = MsgID.Method.SafeAreaClear; 
		}

		public SafeAreaClear(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.SafeAreaClear; 
			d = _data; 
		}
	}

}
