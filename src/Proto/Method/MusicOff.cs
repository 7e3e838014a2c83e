/*
 * Builds a field-less MusicOff message; the dictionary constructor stores the given reference as
 * d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class MusicOff : ProtoBase
	{
		public MusicOff()
		{
			t = Proto.MsgID.Method.MusicOff;
		}

		public MusicOff(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.MusicOff;
			d = _data;
		}
	}
}
