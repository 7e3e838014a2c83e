/*
 * A message whose only field, info, is a nested dictionary read by reference from d. It has no
 * setter, so callers fill it in place.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class NotifyBaseInfo : ProtoBase
	{
		public NotifyBaseInfo() 
		{
			t = MsgID.Method.NotifyBaseInfo; 
		}

		public NotifyBaseInfo(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.NotifyBaseInfo; 
			d = _data; 
		}

		// dict info
		//  description: ""args"": {
		//    ""mainWidth"": 1920,
		//    ""mainHeight"": 1080,
		//    ""safeX"": 170,
		//    ""safeY"": 0
		//  }
		public Dictionary<object, object> info
		{
			get
			{
				Dictionary<object, object> temp = null;
				if (d != null)
				{
					object obj;
					d.TryGetValue("info", out obj);
					if (obj != null) 
					{
						temp = obj as Dictionary<object, object>;
					}
					else
					{
						temp = new Dictionary<object, object>();
						// A missing entry is created empty and added to d, so whatever the caller
						// adds to the returned dictionary travels with the message. If d is null,
						// the getter returns null.
						d.Add("info", temp);
					}
				}
				return temp;;
			}
		}
	}

}
