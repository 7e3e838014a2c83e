/*
 * A message with no fields, tagged with the MusicOn id; the second constructor also takes a
 * dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class MusicOn : ProtoBase
	{
		public MusicOn() 
		{
			t = MsgID.Method.MusicOn; 
		}

		public MusicOn(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.MusicOn; 
			d = _data; 
		}
	}

}
