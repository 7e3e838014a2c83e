/*
 * Builds the request to claim an achievement's reward. Both constructors set the message id t.
 * cfgid lives in the dictionary d under the key "cfgid", and that dictionary is created on the
 * first set.
 */
using System;
using System.Collections.Generic;

namespace Proto.Achievement
{
	/// <summary>
	/// Claims the reward of the achievement cfgid.
	/// </summary>
	public class Request_AchievementLingQu : ProtoBase
	{
		public Request_AchievementLingQu() 
		{
			t = MsgID.Achievement.Request_AchievementLingQu; 
		}

		public Request_AchievementLingQu(Dictionary<object, object> _data) 
		{
			t = MsgID.Achievement.Request_AchievementLingQu; 
			d = _data; 
		}

		public int cfgid {
			get {
				int tmp = 0;
				if(d!=null)
				{
					object _tmp;
					this.d.TryGetValue("cfgid",out _tmp);
					// A missing key leaves _tmp null, which Convert.ToInt32 turns into 0, the same
					// as when d is null.
					tmp = Convert.ToInt32(_tmp);
				}
				return tmp;
			} 
			set {
				if(this.d==null)
				{
					this.d = new Dictionary<object, object>();
				}
				this.d["cfgid"] = value;
			}
		}
	}

}
