/*
 * Stage states; LOCKED is 0, so an unset State reads as LOCKED.
 */
using ProtoBuf;
using System;
namespace Proto.PVE
{
    /// <summary>
    ///   单个副本的状态
    /// </summary>
    [Serializable]
    public enum State
    {
WIN = 2,
LOCKED = 0,
UNLOCKED = 1,
    }
}
