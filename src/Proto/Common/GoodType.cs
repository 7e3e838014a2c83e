/*
 * Goods kinds numbered 1 to 6; no member is 0, so default(GoodType) matches none.
 */
using ProtoBuf;
using System;
namespace Proto.Common
{
    [Serializable]
    public enum GoodType
    {
SOUL = 4,
GOLD = 2,
FAME = 3,
EXP = 1,
TOKEN = 5,
TOOL = 6,
    }
}
