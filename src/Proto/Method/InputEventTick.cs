/*
 * A message with no fields, tagged with the InputEventTick id; the second constructor also takes a
 * given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class InputEventTick : ProtoBase
	{
		public InputEventTick() 
		{
			t = MsgID.Method.InputEventTick; 
		}

		public InputEventTick(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.InputEventTick; 
			d = _data; 
		}
	}

}
