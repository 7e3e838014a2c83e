/*
 * A message carrying a string msg and a float time in d; the setters create d on first write.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class NotifyMsg : ProtoBase
	{
		public NotifyMsg() 
		{
			t = MsgID.Method.NotifyMsg; 
		}

		public NotifyMsg(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.NotifyMsg; 
			d = _data; 
		}

		// string msg
		//  description: ""提示语""
		public string msg
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["msg"] = value;
			}
			get
			{
				string temp = null;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("msg", out obj);
					// The cast expects a string or null. A missing key gives null, which the next
					// step turns into an empty string, so callers never see null.
					temp = (string)obj;
				}
				if (temp == null)
					temp = string.Empty;
				return temp;
			}
		}

		// float time
		//  description: 持续时间
		public float time
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["time"] = value;
			}
			get
			{
				float temp = 0f;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("time", out obj);
					// A missing time reads as 0, because Convert.ToSingle of null is 0.
					temp = Convert.ToSingle(obj);
				}
				return temp;
			}
		}
	}

}
