/*
 * Message id strings for GM, in the same Module.Name form.
 */
namespace Proto.MsgID
{
    public class GM
    {
        public static string Request_GM = "GM.Request_GM";
        public static string Response_GM = "GM.Response_GM";
    }
}
