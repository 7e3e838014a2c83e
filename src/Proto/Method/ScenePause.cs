/*
 * A message with no fields, tagged with the ScenePause id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class ScenePause : ProtoBase
	{
		public ScenePause() 
		{
			t = MsgID.Method.ScenePause; 
		}

		public ScenePause(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.ScenePause; 
			d = _data; 
		}
	}

}
