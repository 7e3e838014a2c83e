// Stand-in for the SimpleAI path library's half of GridPortalComputer (ComputePortal), written from the game's callers.
using UnityEngine;

namespace SimpleAI.Navigation
{
	public static partial class GridPortalComputer
	{
		// How far, in cells, each portal end is moved in.
		private const float PortalInset = 0.2f;

		/// <summary>
		/// The opening crossed when walking from point0's cell into point1's cell, with its end
		/// points named as seen facing that way (left is counter-clockwise seen from above). Side
		/// neighbours share an edge, which is the portal. Diagonal neighbours meet at a corner; the
		/// portal then runs between the centres of the two cells beside that corner, which the
		/// planner only crosses when both are open. Either way the ends are moved in by a fifth of a
		/// cell. Any other pair gives a point portal at point1.
		/// </summary>
		public static void ComputePortal(Vector3 point0, Vector3 point1, PathGrid grid, out Vector3 left, out Vector3 right)
		{
			int index0 = grid.GetCellIndexClamped(point0);
			int index1 = grid.GetCellIndexClamped(point1);
			int dc = grid.GetColumn(index1) - grid.GetColumn(index0);
			int dr = grid.GetRow(index1) - grid.GetRow(index0);
			float half = grid.CellSize * 0.5f;
			Vector3 center = grid.GetCellCenter(index0);
			Vector3 a, b;
			if (dc * dc + dr * dr == 1)
			{
				// The shared edge: its middle, plus and minus half a cell across the step.
				Vector3 middle = center + new Vector3(dc * half, 0f, dr * half);
				Vector3 across = new Vector3(-dr * half, 0f, dc * half);
				a = middle + across;
				b = middle - across;
			}
			else if (dc * dc + dr * dr == 2)
			{
				a = center + new Vector3(dc * grid.CellSize, 0f, 0f);
				b = center + new Vector3(0f, 0f, dr * grid.CellSize);
			}
			else
			{
				left = point1;
				right = point1;
				return;
			}
			// Moving the ends in keeps a path bending round a solid cell off its corner, and its bend
			// points inside open cells.
			Vector3 middleAB = (a + b) * 0.5f;
			a = middleAB + (a - middleAB) * (1f - PortalInset * grid.CellSize / (a - middleAB).magnitude);
			b = middleAB + (b - middleAB) * (1f - PortalInset * grid.CellSize / (b - middleAB).magnitude);
			// a is on the left when it lies counter-clockwise of the step direction.
			float cross = dc * (a.z - middleAB.z) - dr * (a.x - middleAB.x);
			left = cross > 0f ? a : b;
			right = cross > 0f ? b : a;
		}
	}
}
