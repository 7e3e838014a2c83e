using ProtoBuf;
using System;
namespace Proto.Common
{
    /// <summary>
    /// SUCCESS is 0, so a missing or default code reads as success. The values are declared out of
    /// numeric order.
    /// </summary>
    [Serializable]
    public enum ErrorCode
    {
/// <summary>
///    钻石不足
/// </summary>
TOKEN_NOT_ENOUGH = 3,
/// <summary>
///    金币不足
/// </summary>
GOLD_NOT_ENOUGH = 4,
/// <summary>
///    通用失败
/// </summary>
FAILED = 1,
TIMEOUT = 2,
SUCCESS = 0,
    }
}
