/*
 * A message with no fields, tagged with the FightLoadClose id; the second constructor also takes a
 * given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class FightLoadClose : ProtoBase
	{
		public FightLoadClose() 
		{
			t = MsgID.Method.FightLoadClose; 
		}

		public FightLoadClose(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.FightLoadClose; 
			d = _data; 
		}
	}

}
