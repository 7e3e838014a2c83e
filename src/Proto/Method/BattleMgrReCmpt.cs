/*
 * A message with no fields, tagged with the BattleMgrReCmpt id; the second constructor also takes
 * a given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class BattleMgrReCmpt : ProtoBase
	{
		public BattleMgrReCmpt() 
		{
			t = MsgID.Method.BattleMgrReCmpt; 
		}

		public BattleMgrReCmpt(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.BattleMgrReCmpt; 
			d = _data; 
		}
	}

}
