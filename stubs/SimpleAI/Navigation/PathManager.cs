// Stand-in for the SimpleAI path library's PathManager, written from the game's callers.
using System.Collections.Generic;
using UnityEngine;
using SimpleAI.Planning;

namespace SimpleAI.Navigation
{
	/// <summary>
	/// Queue of path requests, planned first come first served by one planner. Each Update expands
	/// at most MaxNodesPerUpdate nodes in all, carrying an unfinished plan over to the next Update,
	/// and reports each finished request to its agent (OnPathAgentRequestSucceeded or
	/// OnPathAgentRequestFailed). Requests made during a report wait for the next Update.
	/// </summary>
	public class PathManager
	{
		private readonly LinkedList<PathRequest> m_queue = new LinkedList<PathRequest>();
		private readonly PathPlanner m_planner = new PathPlanner();
		private PathRequest m_current;

		public PathManager(int maxNodesPerUpdate)
		{
			MaxNodesPerUpdate = maxNodesPerUpdate;
		}

		public int MaxNodesPerUpdate { get; set; }

		/// <summary>Requests waiting or being planned.</summary>
		public int PendingCount
		{
			get { return m_queue.Count + (m_current != null ? 1 : 0); }
		}

		public IPathRequestQuery RequestPathPlan(Vector3 startPos, Vector3 goalPos, IPathAgent agent, IPathTerrain terrain)
		{
			PathRequest request = new PathRequest(startPos, goalPos, agent, terrain);
			m_queue.AddLast(request);
			return request;
		}

		/// <summary>Drops a waiting or unfinished request; it is never reported.</summary>
		public void RemoveRequest(IPathRequestQuery request)
		{
			if (request == null)
			{
				return;
			}
			if (m_current == request)
			{
				m_current = null;
			}
			else
			{
				m_queue.Remove(request as PathRequest);
			}
		}

		public void Update()
		{
			int budget = MaxNodesPerUpdate;
			int queued = m_queue.Count + (m_current != null ? 1 : 0);
			while (budget > 0 && queued > 0)
			{
				PlanStatus status = PlanStatus.Failed;
				if (m_current == null)
				{
					// A report may have removed a request counted above.
					if (m_queue.Count == 0)
					{
						break;
					}
					m_current = m_queue.First.Value;
					m_queue.RemoveFirst();
					IPathTerrain terrain = m_current.PathTerrain;
					if (terrain != null)
					{
						if (m_planner.PathTerrain != terrain)
						{
							m_planner.Start(terrain);
						}
						m_current.SetPlanning();
						m_planner.StartANewPlan(terrain.GetPathNodeIndex(m_current.GetStartPos()), terrain.GetPathNodeIndex(m_current.GetGoalPos()));
						status = m_planner.Status;
					}
				}
				else
				{
					status = PlanStatus.Planning;
				}
				if (status == PlanStatus.Planning)
				{
					int before = m_planner.NodesExpanded;
					status = m_planner.Update(budget);
					budget -= System.Math.Max(1, m_planner.NodesExpanded - before);
					if (status == PlanStatus.Planning)
					{
						break;
					}
				}
				PathRequest done = m_current;
				m_current = null;
				queued--;
				bool succeeded = status == PlanStatus.Succeeded;
				done.Complete(succeeded, m_planner.Solution);
				if (done.GetPathAgent() == null)
				{
					continue;
				}
				if (succeeded)
				{
					done.GetPathAgent().OnPathAgentRequestSucceeded(done);
				}
				else
				{
					done.GetPathAgent().OnPathAgentRequestFailed();
				}
			}
		}
	}
}
