/*
 * Gives typed access to soldier-related protocol messages, each keeping its fields in the untyped
 * dictionary `d` under string keys and its type id in `t` from `Proto.MsgID.Soldier`. Getters
 * return 0, an empty string or enum value 0 when `d` is null or a key is missing, and setters
 * create `d` on first write.
 */
using System;
using System.Collections.Generic;
namespace Proto.Soldier
{
	//Request_SoldierInfo
	public class Request_SoldierInfo : ProtoBase
	{
		/// <summary>
		/// Sends no fields, only the type id.
		/// </summary>
		public Request_SoldierInfo()
		{
			t = Proto.MsgID.Soldier.Request_SoldierInfo;
		}

		public Request_SoldierInfo(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Soldier.Request_SoldierInfo;
			d = _data;
		}
	}

	//Notify_SoldierFinish
	public class Notify_SoldierFinish : ProtoBase
	{
		public Notify_SoldierFinish()
		{
			t = Proto.MsgID.Soldier.Notify_SoldierFinish;
		}

		public Notify_SoldierFinish(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Soldier.Notify_SoldierFinish;
			d = _data;
		}

		public int build_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("build_id", out vtmp);
					// `Convert.ToInt32(null)` yields 0 for a missing key, and a stored value
					// outside int range throws `OverflowException`.
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["build_id"] = value;
				}
			}
		}

		public int armycamp_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("armycamp_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["armycamp_id"] = value;
				}
			}
		}

		public int cfgid
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("cfgid", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["cfgid"] = value;
				}
			}
		}

		public int num
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("num", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["num"] = value;
				}
			}
		}
	}

	//Response_SoldierInfo
	public class Response_SoldierInfo : ProtoBase
	{
		public Response_SoldierInfo()
		{
			t = Proto.MsgID.Soldier.Response_SoldierInfo;
		}

		public Response_SoldierInfo(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Soldier.Response_SoldierInfo;
			d = _data;
		}

		public string desc
		{
			get
			{
				string v = null;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("desc", out vtmp);
					// A non-string stored value throws `InvalidCastException`, while null becomes
					// an empty string below.
					v = (string)vtmp;
				}
				if (null == v) { v = string.Empty; }
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["desc"] = value;
				}
			}
		}

		public Common.ErrorCode code
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("code", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				// No range check: any stored int comes back as a `Common.ErrorCode`, with 0 for a
				// missing key.
				return (Common.ErrorCode)v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					// Stored as a plain int so the getter's `Convert.ToInt32` reads it back
					// directly.
					d["code"] = Convert.ToInt32(value);
				}
			}
		}
	}
}
