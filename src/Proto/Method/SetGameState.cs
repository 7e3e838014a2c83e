/*
 * A message carrying one string, state, in d. The setter creates d on first write.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class SetGameState : ProtoBase
	{
		public SetGameState() 
		{
			t = MsgID.Method.SetGameState; 
		}

		public SetGameState(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.SetGameState; 
			d = _data; 
		}

		// string state
		//  description: ""Rest|Taunt""
		public string state
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["state"] = value;
			}
			get
			{
				string temp = null;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("state", out obj);
					// A missing key yields null, which is then replaced by an empty string. A
					// stored non-string value makes this cast throw InvalidCastException.
					temp = (string)obj;
				}
				if (temp == null)
					temp = string.Empty;
				return temp;
			}
		}
	}

}
