/*
 * A message with no fields, tagged with the ShowSafeArea id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class ShowSafeArea : ProtoBase
	{
		public ShowSafeArea() 
		{
			t = MsgID.Method.ShowSafeArea; 
		}

		public ShowSafeArea(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.ShowSafeArea; 
			d = _data; 
		}
	}

}
