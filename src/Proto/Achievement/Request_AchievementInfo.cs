/*
 * A message with no fields: constructing it only sets t to the achievement-info request id,
 * optionally taking a given dictionary as d.
 */
using System.Collections.Generic;

namespace Proto.Achievement
{
	public class Request_AchievementInfo : ProtoBase
	{
		public Request_AchievementInfo() 
		{
			t = MsgID.Achievement.Request_AchievementInfo; 
		}

		public Request_AchievementInfo(Dictionary<object, object> _data) 
		{
			t = MsgID.Achievement.Request_AchievementInfo; 
			d = _data; 
		}
	}

}
