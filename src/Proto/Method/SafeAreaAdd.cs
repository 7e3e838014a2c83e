/*
 * A message carrying two ints, x and y, under their own keys in d. Either setter creates d on
 * first write, so they can be set in any order.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class SafeAreaAdd : ProtoBase
	{
		public SafeAreaAdd() 
		{
			t = MsgID.Method.SafeAreaAdd; 
		}

		public SafeAreaAdd(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.SafeAreaAdd; 
			d = _data; 
		}

		// int y
		//  description: ""x"":0,
		//  ""y"":0
		public int y
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["y"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("y", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// int x
		//  description: ""x"":0,
		//  ""y"":0
		public int x
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["x"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("x", out obj);
					// A missing x reads as 0, the same value the field's own comment shows as its
					// example.
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}
	}

}
