// Stand-in for the SimpleAI path library's PathGrid, written from the game's callers.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SimpleAI.Navigation
{
	/// <summary>
	/// A flat grid of square cells on the XZ plane, from its origin: columns run along +x, rows
	/// along +z, and cell index = row * columns + column. Cells can be made solid; the
	/// planner walks the 8 neighbours of a cell but never cuts the corner of a solid cell.
	/// Methods taking an index ignore or reject -1, the index of a place off the grid.
	/// </summary>
	public class PathGrid : IPathTerrain
	{
		private static readonly float Sqrt2 = (float)Math.Sqrt(2.0);

		private readonly Vector3 m_origin;
		private readonly int m_numberOfRows;
		private readonly int m_numberOfColumns;
		private readonly float m_cellSize;
		private readonly bool[] m_solid;

		public PathGrid(Vector3 origin, int numberOfRows, int numberOfColumns, float cellSize)
		{
			m_origin = origin;
			m_numberOfRows = Math.Max(1, numberOfRows);
			m_numberOfColumns = Math.Max(1, numberOfColumns);
			m_cellSize = cellSize > 0f ? cellSize : 1f;
			m_solid = new bool[m_numberOfRows * m_numberOfColumns];
		}

		public float CellSize
		{
			get { return m_cellSize; }
		}

		#region cells

		public bool IsInBounds(int col, int row)
		{
			return col >= 0 && col < m_numberOfColumns && row >= 0 && row < m_numberOfRows;
		}

		/// <summary>The cell's lower corner has the cell, its upper edges belong to the next cells.</summary>
		public bool IsInBounds(Vector3 position)
		{
			return IsInBounds(ColumnOf(position), RowOf(position));
		}

		/// <summary>-1 when row or col is off the grid.</summary>
		public int GetCellIndex(int row, int col)
		{
			return IsInBounds(col, row) ? row * m_numberOfColumns + col : -1;
		}

		/// <summary>-1 when the position is off the grid.</summary>
		public int GetCellIndex(Vector3 position)
		{
			return GetCellIndex(RowOf(position), ColumnOf(position));
		}

		/// <summary>A position off the grid gives the nearest edge cell.</summary>
		public int GetCellIndexClamped(Vector3 position)
		{
			int col = Math.Min(Math.Max(ColumnOf(position), 0), m_numberOfColumns - 1);
			int row = Math.Min(Math.Max(RowOf(position), 0), m_numberOfRows - 1);
			return row * m_numberOfColumns + col;
		}

		public int GetRow(int index)
		{
			return IsValidIndex(index) ? index / m_numberOfColumns : -1;
		}

		public int GetColumn(int index)
		{
			return IsValidIndex(index) ? index % m_numberOfColumns : -1;
		}

		/// <summary>The cell's lower corner (least x and z), at the grid's height.</summary>
		public Vector3 GetCellPosition(int index)
		{
			if (!IsValidIndex(index))
			{
				return m_origin;
			}
			return m_origin + new Vector3(GetColumn(index) * m_cellSize, 0f, GetRow(index) * m_cellSize);
		}

		public Vector3 GetCellCenter(int index)
		{
			if (!IsValidIndex(index))
			{
				return m_origin;
			}
			return GetCellPosition(index) + new Vector3(m_cellSize * 0.5f, 0f, m_cellSize * 0.5f);
		}

		public void SetSolidity(int index, bool solid)
		{
			if (IsValidIndex(index))
			{
				m_solid[index] = solid;
			}
		}

		/// <summary>True for a solid cell and for any place off the grid.</summary>
		private bool IsBlocked(int index)
		{
			return !IsValidIndex(index) || m_solid[index];
		}

		public bool IsBlocked(Vector3 position)
		{
			return IsBlocked(GetCellIndex(position));
		}

		/// <summary>
		/// True when the segment a-b, seen from above, keeps off every solid or off-grid cell (but
		/// ignoreIndex): it may not cross one, run along its edge or pass through its corner.
		/// </summary>
		internal bool IsLineClear(Vector3 a, Vector3 b, int ignoreIndex)
		{
			List<float> xs = Crossings((a.x - m_origin.x) / m_cellSize, (b.x - m_origin.x) / m_cellSize);
			List<float> zs = Crossings((a.z - m_origin.z) / m_cellSize, (b.z - m_origin.z) / m_cellSize);
			List<float> ts = new List<float>(xs);
			ts.AddRange(zs);
			ts.Add(0f);
			ts.Add(1f);
			ts.Sort();
			// Each stretch between two crossings lies in one cell, or on the edge between two.
			for (int i = 1; i < ts.Count; i++)
			{
				if (ts[i] - ts[i - 1] > 1e-6f && !IsOpenAt(a + (b - a) * ((ts[i - 1] + ts[i]) * 0.5f), ignoreIndex))
				{
					return false;
				}
			}
			// Where x and z cross together the segment passes a corner: all four cells must be open.
			foreach (float tx in xs)
			{
				foreach (float tz in zs)
				{
					if (Math.Abs(tx - tz) < 1e-5f && !IsOpenAt(a + (b - a) * tx, ignoreIndex))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Whether the cell at position is open, and, when position lies on cell edges, the cells
		/// on their other sides too.
		/// </summary>
		private bool IsOpenAt(Vector3 position, int ignoreIndex)
		{
			const float near = 1e-4f;
			float u = (position.x - m_origin.x) / m_cellSize;
			float v = (position.z - m_origin.z) / m_cellSize;
			bool onColumnEdge = Math.Abs(u - Math.Round(u)) < near;
			bool onRowEdge = Math.Abs(v - Math.Round(v)) < near;
			for (int i = 0; i < 4; i++)
			{
				float du = (i & 1) == 0 ? near : -near;
				float dv = (i & 2) == 0 ? near : -near;
				if ((du < 0f && !onColumnEdge) || (dv < 0f && !onRowEdge))
				{
					continue;
				}
				int col = (int)Math.Floor(onColumnEdge ? Math.Round(u) + du : u);
				int row = (int)Math.Floor(onRowEdge ? Math.Round(v) + dv : v);
				int index = GetCellIndex(row, col);
				if (index != ignoreIndex && IsBlocked(index))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>Fractions of the way from u0 to u1 at which a whole number is passed.</summary>
		private static List<float> Crossings(float u0, float u1)
		{
			List<float> ts = new List<float>();
			if (Math.Abs(u1 - u0) < 1e-9f)
			{
				return ts;
			}
			int first = (int)Math.Floor(Math.Min(u0, u1)) + 1;
			int last = (int)Math.Ceiling(Math.Max(u0, u1)) - 1;
			for (int n = first; n <= last; n++)
			{
				float t = (n - u0) / (u1 - u0);
				if (t > 1e-6f && t < 1f - 1e-6f)
				{
					ts.Add(t);
				}
			}
			return ts;
		}

		private bool IsValidIndex(int index)
		{
			return index >= 0 && index < m_solid.Length;
		}

		private int ColumnOf(Vector3 position)
		{
			return (int)Math.Floor((position.x - m_origin.x) / m_cellSize);
		}

		private int RowOf(Vector3 position)
		{
			return (int)Math.Floor((position.z - m_origin.z) / m_cellSize);
		}

		#endregion

		#region IPlanningWorld

		public int GetNumNodes()
		{
			return m_solid.Length;
		}

		/// <summary>
		/// The in-bounds cells around index: the 4 sides always, a diagonal only when both cells
		/// beside it are open.
		/// </summary>
		public int GetNeighbors(int index, ref int[] neighbors)
		{
			if (neighbors == null || neighbors.Length < 8)
			{
				neighbors = new int[8];
			}
			int count = 0;
			if (!IsValidIndex(index))
			{
				return 0;
			}
			int row = GetRow(index);
			int col = GetColumn(index);
			for (int dr = -1; dr <= 1; dr++)
			{
				for (int dc = -1; dc <= 1; dc++)
				{
					if ((dr == 0 && dc == 0) || !IsInBounds(col + dc, row + dr))
					{
						continue;
					}
					if (dr != 0 && dc != 0 && (IsBlocked(GetCellIndex(row, col + dc)) || IsBlocked(GetCellIndex(row + dr, col))))
					{
						continue;
					}
					neighbors[count++] = GetCellIndex(row + dr, col + dc);
				}
			}
			return count;
		}

		/// <summary>Octile distance between the two cells in world units.</summary>
		public float GetHCost(int startNodeIndex, int destNodeIndex)
		{
			int dr = Math.Abs(GetRow(startNodeIndex) - GetRow(destNodeIndex));
			int dc = Math.Abs(GetColumn(startNodeIndex) - GetColumn(destNodeIndex));
			return m_cellSize * (Math.Max(dr, dc) + (Sqrt2 - 1f) * Math.Min(dr, dc));
		}

		/// <summary>Straight distance between the two cell centres in world units.</summary>
		public float GetGCost(int startNodeIndex, int destNodeIndex)
		{
			int dr = GetRow(startNodeIndex) - GetRow(destNodeIndex);
			int dc = GetColumn(startNodeIndex) - GetColumn(destNodeIndex);
			return m_cellSize * (float)Math.Sqrt(dr * dr + dc * dc);
		}

		public bool IsNodeBlocked(int index)
		{
			return IsBlocked(index);
		}

		#endregion

		#region IPathTerrain

		/// <summary>A position off the grid maps to the nearest edge cell.</summary>
		public int GetPathNodeIndex(Vector3 pos)
		{
			return GetCellIndexClamped(pos);
		}

		public Vector3 GetPathNodePos(int index)
		{
			return GetCellCenter(index);
		}

		public void ComputePortalsForPathSmoothing(Vector3[] roughPath, out Vector3[] aPortalLeftEndPts, out Vector3[] aPortalRightEndPts)
		{
			GridPortalComputer.ComputePortals(roughPath, this, out aPortalLeftEndPts, out aPortalRightEndPts);
		}

		/// <summary>
		/// The position moved onto the grid and down to its height. When its cell is solid, the
		/// centre of the nearest open cell is given instead; when no cell is open, the moved position.
		/// </summary>
		public Vector3 GetValidPathFloorPos(Vector3 position)
		{
			float margin = m_cellSize * 0.001f;
			Vector3 pos = position;
			pos.x = Math.Min(Math.Max(pos.x, m_origin.x), m_origin.x + m_numberOfColumns * m_cellSize - margin);
			pos.z = Math.Min(Math.Max(pos.z, m_origin.z), m_origin.z + m_numberOfRows * m_cellSize - margin);
			pos.y = GetTerrainHeight(pos);
			int index = GetCellIndex(pos);
			if (!IsBlocked(index))
			{
				return pos;
			}
			int open = FindNearestOpenCell(pos, GetRow(index), GetColumn(index));
			return open >= 0 ? GetCellCenter(open) : pos;
		}

		/// <summary>The grid is flat, at the height of its origin.</summary>
		public float GetTerrainHeight(Vector3 position)
		{
			return m_origin.y;
		}

		/// <summary>
		/// Searches square rings around the cell; the open cell whose centre is nearest to pos wins,
		/// checking one ring past the first ring that has one, since a farther ring can hold a
		/// nearer centre.
		/// </summary>
		private int FindNearestOpenCell(Vector3 pos, int row, int col)
		{
			int best = -1;
			float bestDistance = float.MaxValue;
			int lastRing = Math.Max(m_numberOfRows, m_numberOfColumns);
			for (int ring = 1; ring <= lastRing; ring++)
			{
				for (int r = row - ring; r <= row + ring; r++)
				{
					for (int c = col - ring; c <= col + ring; c++)
					{
						bool onRing = Math.Abs(r - row) == ring || Math.Abs(c - col) == ring;
						int index = GetCellIndex(r, c);
						if (!onRing || IsBlocked(index))
						{
							continue;
						}
						Vector3 d = GetCellCenter(index) - pos;
						float distance = d.x * d.x + d.z * d.z;
						if (distance < bestDistance)
						{
							bestDistance = distance;
							best = index;
						}
					}
				}
				if (best >= 0 && lastRing > ring + 1)
				{
					lastRing = ring + 1;
				}
			}
			return best;
		}

		#endregion
	}
}
