/*
 * A message carrying a string name and an int id in d. The setters create d on first write. A
 * missing name reads as an empty string, and a missing id reads as 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class ShowBuildingItem : ProtoBase
	{
		public ShowBuildingItem() 
		{
			t = MsgID.Method.ShowBuildingItem; 
		}

		public ShowBuildingItem(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.ShowBuildingItem; 
			d = _data; 
		}

		// string name
		//  description: 显示名称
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
					// The cast accepts only a string or null. Null, whether from a missing key or
					// a null d, is replaced by string.Empty below, so callers never get null.
					temp = (string)obj;
				}
				if (temp == null)
					temp = string.Empty;
				return temp;
			}
		}

		// int id
		//  description: 显示 id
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
