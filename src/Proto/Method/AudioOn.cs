/*
 * Builds an AudioOn message; the second constructor keeps the caller's dictionary as d without
 * copying it.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class AudioOn : ProtoBase
	{
		public AudioOn()
		{
			t = Proto.MsgID.Method.AudioOn;
		}

		public AudioOn(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.AudioOn;
			d = _data;
		}
	}
}
