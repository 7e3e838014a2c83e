// Stand-in for the SimpleAI path library's PathRequest, written from the game's callers.
using System.Collections.Generic;
using UnityEngine;
using SimpleAI.Planning;

namespace SimpleAI.Navigation
{
	/// <summary>
	/// One path query: from where, to where, for whom and on which terrain, and, once the path
	/// manager has planned it, the outcome.
	/// </summary>
	public class PathRequest : IPathRequestQuery
	{
		private readonly Vector3 m_startPos;
		private readonly Vector3 m_goalPos;
		private readonly IPathAgent m_agent;
		private readonly IPathTerrain m_terrain;
		private PlanStatus m_status = PlanStatus.Idle;
		private LinkedList<Node> m_solution = new LinkedList<Node>();

		public PathRequest(Vector3 startPos, Vector3 goalPos, IPathAgent agent, IPathTerrain terrain)
		{
			m_startPos = startPos;
			m_goalPos = goalPos;
			m_agent = agent;
			m_terrain = terrain;
		}

		public IPathTerrain PathTerrain
		{
			get { return m_terrain; }
		}

		internal void SetPlanning()
		{
			m_status = PlanStatus.Planning;
		}

		internal void Complete(bool succeeded, LinkedList<Node> solution)
		{
			m_status = succeeded ? PlanStatus.Succeeded : PlanStatus.Failed;
			m_solution = succeeded ? solution : new LinkedList<Node>();
		}

		/// <summary>The planner's cells from start to goal; empty unless the plan succeeded.</summary>
		public LinkedList<Node> GetSolutionPath()
		{
			return m_solution;
		}

		/// <summary>
		/// The path in world positions at terrain height, from the start position to the goal
		/// position, pulled tight through the cells the planner chose, then
		/// straightened where a clear line allows (on a PathGrid); at least 2 points. Null
		/// unless the plan succeeded.
		/// </summary>
		public Vector3[] GetSolutionPath(IPathTerrain world)
		{
			if (!HasSuccessfullyCompleted() || m_solution.Count == 0)
			{
				return null;
			}
			// The first and last cells are entered at the real start and goal, not their centres.
			Vector3[] rough = new Vector3[m_solution.Count < 2 ? 2 : m_solution.Count];
			int i = 0;
			foreach (Node node in m_solution)
			{
				rough[i++] = world.GetPathNodePos(node.Index);
			}
			rough[0] = m_startPos;
			rough[rough.Length - 1] = m_goalPos;

			Vector3[] left, right;
			world.ComputePortalsForPathSmoothing(rough, out left, out right);
			Vector3[] path = PathSmoother.Smooth(rough, left, right);
			PathGrid grid = world as PathGrid;
			if (grid != null)
			{
				// The start cell may be solid (a unit standing in it); leaving it is allowed.
				int startCell = grid.GetCellIndex(m_startPos);
				path = PathSmoother.Shortcut(path, (a, b) => grid.IsLineClear(a, b, startCell));
			}
			if (path.Length < 2)
			{
				path = new Vector3[] { path[0], path[0] };
			}
			for (i = 0; i < path.Length; i++)
			{
				path[i].y = world.GetTerrainHeight(path[i]);
			}
			return path;
		}

		public Vector3 GetStartPos()
		{
			return m_startPos;
		}

		public Vector3 GetGoalPos()
		{
			return m_goalPos;
		}

		public IPathAgent GetPathAgent()
		{
			return m_agent;
		}

		public bool HasCompleted()
		{
			return m_status == PlanStatus.Succeeded || m_status == PlanStatus.Failed;
		}

		public bool HasSuccessfullyCompleted()
		{
			return m_status == PlanStatus.Succeeded;
		}

		public bool HasFailed()
		{
			return m_status == PlanStatus.Failed;
		}
	}
}
