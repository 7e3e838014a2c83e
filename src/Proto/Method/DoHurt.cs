/*
 * A message carrying three ints in d: gid, num and atk. The setters create d on first write and
 * store each value under a key of the same name. Each getter reads its key through
 * Convert.ToInt32, so a missing key or a null d yields 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class DoHurt : ProtoBase
	{
		public DoHurt() 
		{
			t = MsgID.Method.DoHurt; 
		}

		public DoHurt(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.DoHurt; 
			d = _data; 
		}

		// int gid
		//  description: 建筑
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

		// int num
		//  description: 数量
		public int num
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["num"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("num", out obj);
					// A stored value of another numeric type, such as a long or a double, is
					// converted here; a double is rounded to the nearest int, not truncated.
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// int atk
		//  description: 伤害
		public int atk
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["atk"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("atk", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}
	}

}
