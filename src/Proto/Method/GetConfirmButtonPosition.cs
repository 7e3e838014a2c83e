/*
 * A message carrying one int, gid, in d. The setter creates d on first write. The getter yields 0
 * when d or the key is absent, because Convert.ToInt32 of null is 0, so an unset gid reads the
 * same as gid 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class GetConfirmButtonPosition : ProtoBase
	{
		public GetConfirmButtonPosition() 
		{
			t = MsgID.Method.GetConfirmButtonPosition; 
		}

		public GetConfirmButtonPosition(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.GetConfirmButtonPosition; 
			d = _data; 
		}

		// int gid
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
