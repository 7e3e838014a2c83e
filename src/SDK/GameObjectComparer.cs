/*
 * Orders GameObjects for sorting: nulls come first, then objects by descending world z, so z = 5
 * comes before z = 2 and equal z compares as 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SDK
{
    /// <summary>
    /// 排序游戏对象(RPGGroundObject、RPGGroundNPC、RPGGroundPlayer)
    /// </summary>
    /// <remarks>修改这里导致和Map逻辑不一致</remarks>
    public class GameObjectComparer : IComparer<GameObject>
    {
        public int Compare(GameObject x, GameObject y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            else if (x == null)
            {
                return -1;
            }
            else if (y == null)
            {
                return 1;
            }
            else
            {
                // Only z is compared, so x and y never affect the order, and ties are left to the
                // sort.
                if (x.transform.position.z == y.transform.position.z)
                {
                    return 0;
                }
                else if (x.transform.position.z < y.transform.position.z)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

        }
    }
}
