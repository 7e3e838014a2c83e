/*
 * Building states; DEFAULT is 0, so an unset State reads as DEFAULT.
 */
using ProtoBuf;
using System;
namespace Proto.Building
{
    [Serializable]
    public enum State
    {
DEFAULT = 0,
BUILDING = 1,
UPGRADING = 2,
    }
}
