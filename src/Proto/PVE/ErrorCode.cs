/*
 * PVE result codes; SUCCESS is 0, so an unset ErrorCode reads as SUCCESS.
 */
using ProtoBuf;
using System;
namespace Proto.PVE
{
    [Serializable]
    public enum ErrorCode
    {
FAILED = 1,
TIMEOUT = 2,
SUCCESS = 0,
    }
}
