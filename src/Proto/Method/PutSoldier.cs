/*
 * A message carrying soldier placement data in d: int fields num, cfgid, gid and armycamp_id, plus
 * a nested position dictionary. The int setters create d on first write, and the getters read a
 * missing key as 0. Position has no setter; its getter hands out the inner dictionary by
 * reference, creating it when absent, so the caller writes into it directly.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class PutSoldier : ProtoBase
	{
		public PutSoldier() 
		{
			t = MsgID.Method.PutSoldier; 
		}

		public PutSoldier(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.PutSoldier; 
			d = _data; 
		}

		// int num
		//  description: 放置士兵数量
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
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// int cfgid
		//  description: 放置士兵配置表id
		public int cfgid
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["cfgid"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("cfgid", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// int gid
		//  description: 放置士兵gid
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

		// dict position
		//  description: 位置
		public Dictionary<object, object> position
		{
			get
			{
				Dictionary<object, object> temp = null;
				if (d != null)
				{
					object obj;
					d.TryGetValue("position", out obj);
					if (obj != null) 
					{
						temp = obj as Dictionary<object, object>;
					}
					else
					{
						temp = new Dictionary<object, object>();
						// The new empty dictionary is added to d before it is returned, so entries
						// the caller puts in it become part of the message. If d is null, nothing
						// is created and null is returned.
						d.Add("position", temp);
					}
				}
				return temp;;
			}
		}

		// int armycamp_id
		//  description: 蓝图cfgid
		public int armycamp_id
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["armycamp_id"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("armycamp_id", out obj);
					// Returns 0 when d or the armycamp_id key is absent, because Convert.ToInt32
					// of null is 0.
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}
	}

}
