/*
 * A message with no fields, tagged with the BattleMgrReset id; the second constructor also takes a
 * given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class BattleMgrReset : ProtoBase
	{
		public BattleMgrReset() 
		{
			t = MsgID.Method.BattleMgrReset; 
		}

		public BattleMgrReset(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.BattleMgrReset; 
			d = _data; 
		}
	}

}
