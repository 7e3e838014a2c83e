/*
 * A message carrying one string, name, in d. The setter creates d on first write.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class PlayMusic : ProtoBase
	{
		public PlayMusic() 
		{
			t = MsgID.Method.PlayMusic; 
		}

		public PlayMusic(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.PlayMusic; 
			d = _data; 
		}

		// string name
		//  description: ""name"":""lobby""  已经存在
		public string name
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["name"] = value;
			}
			get
			{
				string temp = null;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("name", out obj);
					// The cast expects a string or null. A missing key or a null d leaves null,
					// which is then replaced by an empty string, so the getter never returns null.
					temp = (string)obj;
				}
				if (temp == null)
					temp = string.Empty;
				return temp;
			}
		}
	}

}
