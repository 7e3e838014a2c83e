/*
 * Wraps one achievement entry as a message whose three fields, cfgid, progress and state, live in
 * the shared dictionary d. Each setter creates d on first write. Each getter reads its value back
 * through Convert, so a missing key or a null d reads as 0.
 */
using System.Collections.Generic;
using System;

namespace Proto.Achievement
{
	public class Notify_AchievementInfo : ProtoBase
	{
		public Notify_AchievementInfo() 
		{
			t = MsgID.Achievement.Notify_AchievementInfo; 
		}

		public Notify_AchievementInfo(Dictionary<object, object> _data) 
		{
			t = MsgID.Achievement.Notify_AchievementInfo; 
			d = _data; 
		}

		// int cfgid
		//  description: ""cfgid"":""1"",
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

		// int progress
		//  description: ""progress"":""1"",
		public int progress
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["progress"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("progress", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// enum State(0未完成10完成20已领取) state
		//  description: ""state"":""0未完成1完成2已领取"",
		public Proto.Achievement.State state
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				// The enum is stored as its underlying int, so the dictionary holds only numbers
				// and the getter can cast them straight back to State.
				if (d != null) 
					d["state"] = Convert.ToInt32(value);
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
				return (State)temp;
			}
		}
	}

}
