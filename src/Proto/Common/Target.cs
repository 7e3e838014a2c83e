/*
 * Target kinds; MYSELF is 0, so an unset Target reads as MYSELF.
 */
using ProtoBuf;
using System;
namespace Proto.Common
{
    [Serializable]
    public enum Target
    {
MYSELF = 0,
FRIEND = 3,
PVP = 2,
PVE = 1,
    }
}
