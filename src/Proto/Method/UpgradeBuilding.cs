/*
 * A message carrying an int gid and two floats, start and total, each under its own key in d. The
 * setters create d on first write, and the getters read missing keys as 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class UpgradeBuilding : ProtoBase
	{
		public UpgradeBuilding() 
		{
			t = MsgID.Method.UpgradeBuilding; 
		}

		public UpgradeBuilding(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.UpgradeBuilding; 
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

		// float start
		//  description: 传入当前升级完成百分比
		public float start
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["start"] = value;
			}
			get
			{
				float temp = 0f;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("start", out obj);
					// Start and total are stored independently. The message doesn't relate them or
					// check their ranges, so any ratio between them is left to the receiver.
					temp = Convert.ToSingle(obj);
				}
				return temp;
			}
		}

		// float total
		//  description: 传入总进度
		public float total
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["total"] = value;
			}
			get
			{
				float temp = 0f;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("total", out obj);
					temp = Convert.ToSingle(obj);
				}
				return temp;
			}
		}
	}

}
