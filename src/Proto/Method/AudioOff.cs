/*
 * A message with no fields, tagged with the AudioOff id; the second constructor also takes a given
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class AudioOff : ProtoBase
	{
		public AudioOff() 
		{
			t = MsgID.Method.AudioOff; 
		}

		public AudioOff(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.AudioOff; 
			d = _data; 
		}
	}

}
