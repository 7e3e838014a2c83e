/*
 * Converts a rough path of points into one portal per pair of consecutive points. Each portal's
 * left and right endpoints go into two parallel output arrays, with ComputePortal doing the work
 * for each pair.
 */
using UnityEngine; 
using SimpleAI.Planning;

namespace SimpleAI.Navigation
{
    //原理是计算两个grid之间的门
    public static partial class GridPortalComputer
    {
        public static void ComputePortals(Vector3[] roughPath, PathGrid grid, out Vector3[] aLeftEndPts, out Vector3[] aRightEndPts)
        {
            aLeftEndPts = null;
            aRightEndPts = null;
            // With fewer than two points there is no pair, so both outputs stay null rather than
            // becoming empty arrays.
            if (roughPath.Length < 2) { return; }
            else
            {
                // N points give N-1 portals, so 4 points fill indices 0 to 2 of each array.
                aLeftEndPts = new Vector3[roughPath.Length - 1];
                aRightEndPts = new Vector3[roughPath.Length - 1];
                for (int i = 0; i < roughPath.Length - 1; i++)
                {
                    Vector3 point0 = roughPath[i];
                    Vector3 point1 = roughPath[i + 1];

                    Vector3 tLeft, tRight;
                    ComputePortal(point0, point1, grid, out tLeft, out tRight);
                    aLeftEndPts[i] = tLeft;
                    aRightEndPts[i] = tRight;
                }
            }
        }
    }
}
