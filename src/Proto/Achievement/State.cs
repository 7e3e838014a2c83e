using ProtoBuf;
using System;
namespace Proto.Achievement
{
    /// <summary>
    /// These numbers are message values, so they must match the peer. Do not renumber them.
    /// </summary>
    [Serializable]
    public enum State
    {
/// <summary>
///    未完成
/// </summary>
NOT_FINISH = 0,
/// <summary>
///    达成并未领取
/// </summary>
CAN_REWARD = 1,
/// <summary>
///    已领取
/// </summary>
FINISHED = 2,
    }
}
