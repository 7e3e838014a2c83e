/*
 * A message with no fields, tagged with the RemoveActors id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class RemoveActors : ProtoBase
	{
		public RemoveActors() 
		{
			t = MsgID.Method.RemoveActors; 
		}

		public RemoveActors(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.RemoveActors; 
			d = _data; 
		}
	}

}
