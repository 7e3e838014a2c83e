/*
 * A message with no fields, tagged with the FightLoadOpen id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class FightLoadOpen : ProtoBase
	{
		public FightLoadOpen() 
		{
			t = MsgID.Method.FightLoadOpen; 
		}

		public FightLoadOpen(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.FightLoadOpen; 
			d = _data; 
		}
	}

}
