/*
 * Lists the 29 friend message identifiers as public static fields, each valued as "Friend."
 * followed by its own field name. Thirteen request/response pairs cover adding, confirming,
 * refusing and deleting friends, the friend and recommendation lists, visits, scene refreshes, and
 * the ChaoGong, ShouGong, Zan, TiaoZhan and HelpFriend actions.
 */
namespace Proto
{
	namespace MsgID
	{
		public class Friend
		{
			/// <summary>
			/// Every Request_ entry here has a Response_ entry with the same suffix. The three
			/// Notify_ entries have no request counterpart.
			/// </summary>
			public static string Response_AddFriend = "Friend.Response_AddFriend";					// 响应添加好友
			public static string Request_AddFriend = "Friend.Request_AddFriend";					// 请求添加好友
			public static string Response_ConfirmAddFriend = "Friend.Response_ConfirmAddFriend";					// 响应确认添加好友
			public static string Response_RecommendFriendList = "Friend.Response_RecommendFriendList";					// 响应推荐好友列表
			public static string Response_VisitFriend = "Friend.Response_VisitFriend";					// 响应进入好友家园
			public static string Request_FriendChaoGong = "Friend.Request_FriendChaoGong";					// 请求资源偷攻
			public static string Request_FriendList = "Friend.Request_FriendList";					// 请求好友列表
			public static string Response_FriendZan = "Friend.Response_FriendZan";					// 响应好友赞
			public static string Response_FriendChaoGong = "Friend.Response_FriendChaoGong";					// 响应资源偷攻
			public static string Request_RecommendFriendList = "Friend.Request_RecommendFriendList";					// 请求推荐好友列表
			public static string Response_FriendList = "Friend.Response_FriendList";					// 响应好友列表
			public static string Request_FriendTiaoZhan = "Friend.Request_FriendTiaoZhan"; 			// 好友挑战
			/// <summary>
			/// These fields are static but neither const nor readonly. Any code can reassign them
			/// at runtime, and they cannot serve as constant case labels in a switch.
			/// </summary>
			public static string Notify_RequestList = "Friend.Notify_RequestList";                                   // 请求好友列表（通知）
			public static string Response_HelpFriend = "Friend.Response_HelpFriend";					// 响应技能协助
			public static string Request_DeleteFriend = "Friend.Request_DeleteFriend";					// 请求删除好友
			public static string Request_RefuseAddFriend = "Friend.Request_RefuseAddFriend";					// 请求拒绝添加好友
			public static string Response_FriendShouGong = "Friend.Response_FriendShouGong";					// 响应被偷攻
			public static string Notify_Friend = "Friend.Notify_Friend";					// 新的好友或好友申请
			public static string Response_DeleteFriend = "Friend.Response_DeleteFriend";					// 响应删除好友
			public static string Request_HelpFriend = "Friend.Request_HelpFriend";					// 请求技能协助
			public static string Request_VisitFriend = "Friend.Request_VisitFriend";					// 请求进入好友家园
			public static string Notify_FriendList = "Friend.Notify_FriendList";					// 更新好友数据
			public static string Request_FriendSceneInfo = "Friend.Request_FriendSceneInfo";					// 请求刷新好友家园
			public static string Response_FriendSceneInfo = "Friend.Response_FriendSceneInfo";					// 响应刷新好友家园
			public static string Request_FriendShouGong = "Friend.Request_FriendShouGong";					// 请求被偷攻
			public static string Response_FriendTiaoZhan = "Friend.Response_FriendTiaoZhan";					// 响应挑战
			public static string Response_RefuseAddFriend = "Friend.Response_RefuseAddFriend";					// 响应拒绝添加好友
			public static string Request_ConfirmAddFriend = "Friend.Request_ConfirmAddFriend";					// 请求确认添加好友
			public static string Request_FriendZan = "Friend.Request_FriendZan";					// 请求好友赞
		}
	}
}
