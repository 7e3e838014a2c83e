/*
 * Activation states with fixed numbers: LOCKED 0, CAN_REWARD 1, FINISHED 2.
 */
using ProtoBuf;
using System;
namespace Proto.Activation
{
    [Serializable]
    public enum State
    {
FINISHED = 2,
CAN_REWARD = 1,
LOCKED = 0,
    }
}
