/*
 * Builds a field-less BattleMgrInit message; the dictionary constructor stores the given reference
 * as d, uncopied.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class BattleMgrInit : ProtoBase
	{
		public BattleMgrInit()
		{
			t = Proto.MsgID.Method.BattleMgrInit;
		}

		public BattleMgrInit(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.BattleMgrInit;
			d = _data;
		}
	}
}
