using ProtoBuf;
using System;
namespace Proto.Friend
{
    [Serializable]
    public enum FriendStatus
    {
/// <summary>
/// DEFAULT is 0, so an unset status reads as DEFAULT.
/// </summary>
HELP = 1,
/// <summary>
///    默认状态
/// </summary>
DEFAULT = 0,
/// <summary>
///    可抢夺
/// </summary>
FEAT = 2,
    }
}
