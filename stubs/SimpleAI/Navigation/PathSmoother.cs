// Stand-in for the SimpleAI path library's path smoothing, written from the game's callers.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SimpleAI.Navigation
{
	/// <summary>
	/// Pulls a rough path tight through its portals (the funnel method on the XZ plane): the result
	/// is the shortest polyline from the first to the last rough point that crosses every portal,
	/// bending only at portal end points.
	/// </summary>
	internal static class PathSmoother
	{
		/// <summary>left[i] / right[i] is the portal between roughPath[i] and roughPath[i + 1].</summary>
		public static Vector3[] Smooth(Vector3[] roughPath, Vector3[] left, Vector3[] right)
		{
			if (roughPath.Length < 2 || left == null || right == null)
			{
				return (Vector3[])roughPath.Clone();
			}
			Vector3 start = roughPath[0];
			Vector3 goal = roughPath[roughPath.Length - 1];
			// The funnel runs from the start through every portal to the goal, each end a point portal.
			int count = left.Length + 2;
			Vector3[] lefts = new Vector3[count];
			Vector3[] rights = new Vector3[count];
			lefts[0] = rights[0] = start;
			for (int i = 0; i < left.Length; i++)
			{
				lefts[i + 1] = left[i];
				rights[i + 1] = right[i];
			}
			lefts[count - 1] = rights[count - 1] = goal;

			List<Vector3> path = new List<Vector3>();
			path.Add(start);
			Vector3 apex = start, funnelLeft = start, funnelRight = start;
			int apexIndex = 0, leftIndex = 0, rightIndex = 0;
			for (int i = 1; i < count; i++)
			{
				Vector3 l = lefts[i], r = rights[i];
				// The right side moves in when the new right point is not clockwise of it.
				if (Cross(apex, funnelRight, r) >= 0f)
				{
					if (apex == funnelRight || Cross(apex, funnelLeft, r) < 0f)
					{
						funnelRight = r;
						rightIndex = i;
					}
					else
					{
						// Crossing the left side: the path bends round the left point.
						AddPoint(path, funnelLeft);
						apex = funnelRight = funnelLeft;
						apexIndex = rightIndex = leftIndex;
						i = apexIndex;
						continue;
					}
				}
				if (Cross(apex, funnelLeft, l) <= 0f)
				{
					if (apex == funnelLeft || Cross(apex, funnelRight, l) > 0f)
					{
						funnelLeft = l;
						leftIndex = i;
					}
					else
					{
						AddPoint(path, funnelRight);
						apex = funnelLeft = funnelRight;
						apexIndex = leftIndex = rightIndex;
						i = apexIndex;
						continue;
					}
				}
			}
			AddPoint(path, goal);
			return path.ToArray();
		}

		/// <summary>
		/// Drops bends that a straight clear line can skip: from each kept point, on to the farthest
		/// later point it sees. The funnel is taut only within the planner's cells; this takes in
		/// the cells beside them.
		/// </summary>
		public static Vector3[] Shortcut(Vector3[] path, Func<Vector3, Vector3, bool> isLineClear)
		{
			List<Vector3> result = new List<Vector3>();
			result.Add(path[0]);
			int i = 0;
			while (i < path.Length - 1)
			{
				int j = path.Length - 1;
				while (j > i + 1 && !isLineClear(path[i], path[j]))
				{
					j--;
				}
				result.Add(path[j]);
				i = j;
			}
			return result.ToArray();
		}

		/// <summary>A bend at a corner shared by several portals would repeat the point.</summary>
		private static void AddPoint(List<Vector3> path, Vector3 point)
		{
			if (path[path.Count - 1] != point)
			{
				path.Add(point);
			}
		}

		/// <summary>
		/// Positive when b - apex turns counter-clockwise (seen from above) into c - apex.
		/// </summary>
		private static float Cross(Vector3 apex, Vector3 b, Vector3 c)
		{
			return (b.x - apex.x) * (c.z - apex.z) - (b.z - apex.z) * (c.x - apex.x);
		}
	}
}
