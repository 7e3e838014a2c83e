/*
 * Defines the string identifiers for achievement messages, each valued as the class name, a dot
 * and the field name. They cover two notifications, for one entry or a list, and request/response
 * pairs for AchievementInfo and AchievementLingQu.
 */
namespace Proto
{
	namespace MsgID
	{
		public class Achievement
		{
			public static string Notify_AchievementInfo = "Achievement.Notify_AchievementInfo";				// 推送成就信息
			public static string Notify_AchievementInfoList = "Achievement.Notify_AchievementInfoList";				// 推送成就列表
			public static string Request_AchievementInfo = "Achievement.Request_AchievementInfo";				// 请求成就
			public static string Response_AchievementLingQu = "Achievement.Response_AchievementLingQu";				// 返回领取成就奖励
			public static string Response_AchievementInfo = "Achievement.Response_AchievementInfo";				// 返回成就
			public static string Request_AchievementLingQu = "Achievement.Request_AchievementLingQu";				// 领取成就奖励
		}
	}
}
