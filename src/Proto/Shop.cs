/*
 * Holds the two Shop ids for the Exchange request and its response.
 */
namespace Proto
{
	namespace MsgID
	{
		public class Shop
		{
			public static string Request_Exchange = "Shop.Request_Exchange";					// 交换
			public static string Response_Exchange = "Shop.Response_Exchange";					// 响应交换
		}
	}
}
