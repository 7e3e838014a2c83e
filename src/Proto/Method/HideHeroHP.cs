/*
 * A message carrying one int, id, in d. The setter creates d on first write. The getter yields 0
 * when d or the key is absent, because Convert.ToInt32 of null is 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class HideHeroHP : ProtoBase
	{
		public HideHeroHP() 
		{
			t = MsgID.Method.HideHeroHP; 
		}

		public HideHeroHP(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.HideHeroHP; 
			d = _data; 
		}

		// int id
		//  description: mid
		public int id
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["id"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("id", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}
	}

}
