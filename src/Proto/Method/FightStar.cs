/*
 * A message with no fields, tagged with the FightStar id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class FightStar : ProtoBase
	{
		public FightStar() 
		{
			t = MsgID.Method.FightStar; 
		}

		public FightStar(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.FightStar; 
			d = _data; 
		}
	}

}
