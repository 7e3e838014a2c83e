/*
 * Message id strings for the Activation module, each written as module name, dot, message name;
 * IClt2Srv registers handlers under two of them.
 */
namespace Proto.MsgID
{
    public class Activation
    {
        public static string Request_LoginReward = "Activation.Request_LoginReward";
        public static string Notify_LoginRewardInfoList = "Activation.Notify_LoginRewardInfoList";
        public static string Notify_LoginRewardInfo = "Activation.Notify_LoginRewardInfo";
        public static string Response_LoginRewardList = "Activation.Response_LoginRewardList";
        public static string Request_LoginRewardList = "Activation.Request_LoginRewardList";
        public static string Response_LoginReward = "Activation.Response_LoginReward";
    }
}
