/*
 * A message with four int fields, position, id, gid and state, each kept under its own key in d.
 * The setters create d lazily, so any field can be written first. The getters read a missing key
 * as 0 rather than throwing, so an unset field can't be told apart from one set to 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class CreateBuilding : ProtoBase
	{
		public CreateBuilding() 
		{
			t = MsgID.Method.CreateBuilding; 
		}

		public CreateBuilding(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.CreateBuilding; 
			d = _data; 
		}

		// int position
		//  description: id 位置 key
		public int position
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["position"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("position", out obj);
					// A value stored as a numeric string such as "3" also converts here, but a
					// non-numeric string makes Convert.ToInt32 throw FormatException.
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// int id
		//  description: app传来的配置id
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

		// int gid
		//  description: 生成的对象key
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

		// int state
		//  description: 状态 0 拖拽 1 生成状态
		public int state
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["state"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("state", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}
	}

}
