/*
 * A message carrying one int, gid, stored in d. The setter creates d on first write. The getter
 * returns 0 when d or the key is missing, since Convert.ToInt32 of null is 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class CancelBuilding : ProtoBase
	{
		public CancelBuilding() 
		{
			t = MsgID.Method.CancelBuilding; 
		}

		public CancelBuilding(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.CancelBuilding; 
			d = _data; 
		}

		//  description: 传入gid
		public int gid
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["gid"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("gid", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}
	}

}
