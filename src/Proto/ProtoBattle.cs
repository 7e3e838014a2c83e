/*
 * Declares message ids for PVE and Login as public static strings, each valued as the class name,
 * a dot and the field name. PVE covers fetching progress and loading and finishing a battle. Login
 * covers registering, logging in and the server list, which also has a Notify_ form.
 */
namespace Proto
{
	namespace MsgID
	{
		public class PVE
		{
			public static string Request_PVEInfo = "PVE.Request_PVEInfo";				// 请求PVE详细
			public static string Request_LoadPVE = "PVE.Request_LoadPVE";				// 请求开始PVE战斗
			public static string Response_LoadPVE = "PVE.Response_LoadPVE";				// 响应开始PVE战斗结果
			public static string Notify_PVEInfo = "PVE.Notify_PVEInfo";					// 通知PVE进度详情
			public static string Request_PVEFinish = "PVE.Request_PVEFinish";			// 请求PVE结束结果
			public static string Response_PVEInfo = "PVE.Response_PVEInfo";				// 获取PVE进度详情结果
			public static string Response_PVEFinish = "PVE.Response_PVEFinish";			// 响应PVE战斗奖励
		}

		/// <summary>
		/// Login sits in the same MsgID namespace as PVE, so it is reached as Proto.MsgID.Login.
		/// </summary>
		public class Login
		{
			public static string Response_Register = "Login.Response_Register";						// 响应玩家注册
			public static string Request_Register = "Login.Request_Register";							// 请求玩家注册
			public static string Request_LoginServerList = "Login.Request_LoginServerList"; 			// 请求服务器列表
			public static string Request_Login = "Login.Request_Login"; 								// 请求玩家登录
			public static string Notify_LoginServerList = "Login.Notify_LoginServerList";				// 请求服务器列表(通知)
			public static string Response_LoginServerList = "Login.Response_LoginServerList"; 		// 响应服务器列表(返回)
			public static string Response_Login = "Login.Response_Login";							 // 响应玩家登录
		}
	}
}
