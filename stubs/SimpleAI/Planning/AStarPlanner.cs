// Stand-in for the SimpleAI path library's AStarPlanner, written from the game's callers.
using System.Collections.Generic;
using SimpleAI.Navigation;

namespace SimpleAI.Planning
{
	public enum PlanStatus { Idle, Planning, Succeeded, Failed }

	/// <summary>
	/// A* over an IPlanningWorld. A plan is started with StartANewPlan and advanced by Update, which
	/// expands at most the given number of nodes, so one search can be spread over several frames.
	/// Blocked nodes are never entered; the start node is left even when it is blocked. The world's
	/// heuristic must be consistent, as closed nodes are not reopened.
	/// </summary>
	public class AStarPlanner
	{
		private IPlanningWorld m_world;
		private Node[] m_nodes;
		private readonly PriorityQueue<Node, (float, float)> m_open = new PriorityQueue<Node, (float, float)>();
		private int[] m_neighbors = new int[8];
		private int m_goalIndex;
		private PlanStatus m_status = PlanStatus.Idle;
		private LinkedList<Node> m_solution = new LinkedList<Node>();

		public IPlanningWorld World
		{
			get { return m_world; }
		}

		public PlanStatus Status
		{
			get { return m_status; }
		}

		/// <summary>Nodes expanded by the current plan so far.</summary>
		public int NodesExpanded { get; private set; }

		/// <summary>
		/// Start to goal after a successful plan, else empty. The nodes are copies, so a later plan
		/// does not change them.
		/// </summary>
		public LinkedList<Node> Solution
		{
			get { return m_solution; }
		}

		/// <summary>Binds the planner to a world; call again when the world changes.</summary>
		public virtual void Start(IPlanningWorld world)
		{
			m_world = world;
			int count = world.GetNumNodes();
			m_nodes = new Node[count];
			for (int i = 0; i < count; i++)
			{
				m_nodes[i] = new Node(i);
			}
			m_open.Clear();
			m_status = PlanStatus.Idle;
		}

		public void StartANewPlan(int startIndex, int goalIndex)
		{
			m_open.Clear();
			m_solution = new LinkedList<Node>();
			NodesExpanded = 0;
			if (m_nodes == null || !IsValidIndex(startIndex) || !IsValidIndex(goalIndex))
			{
				m_status = PlanStatus.Failed;
				return;
			}
			foreach (Node node in m_nodes)
			{
				node.Reset();
			}
			m_goalIndex = goalIndex;
			Node start = m_nodes[startIndex];
			start.H = m_world.GetHCost(startIndex, goalIndex);
			start.State = Node.NodeState.Open;
			m_open.Enqueue(start, (start.F, start.H));
			m_status = PlanStatus.Planning;
		}

		/// <summary>
		/// Expands up to maxNodesToExpand nodes and returns the status: Planning while unfinished,
		/// Succeeded when the goal is reached, Failed when nothing is left to search.
		/// </summary>
		public PlanStatus Update(int maxNodesToExpand)
		{
			int expanded = 0;
			while (m_status == PlanStatus.Planning && expanded < maxNodesToExpand)
			{
				Node node;
				(float, float) priority;
				if (!m_open.TryDequeue(out node, out priority))
				{
					m_status = PlanStatus.Failed;
					break;
				}
				// A node is queued again when a cheaper route is found; the older entry is skipped.
				if (node.State == Node.NodeState.Closed)
				{
					continue;
				}
				node.State = Node.NodeState.Closed;
				expanded++;
				NodesExpanded++;
				if (node.Index == m_goalIndex)
				{
					BuildSolution(node);
					m_status = PlanStatus.Succeeded;
					break;
				}
				int count = m_world.GetNeighbors(node.Index, ref m_neighbors);
				for (int i = 0; i < count; i++)
				{
					int index = m_neighbors[i];
					Node next = m_nodes[index];
					if (next.State == Node.NodeState.Closed || m_world.IsNodeBlocked(index))
					{
						continue;
					}
					float g = node.G + m_world.GetGCost(node.Index, index);
					if (next.State == Node.NodeState.Open && g >= next.G)
					{
						continue;
					}
					next.G = g;
					next.H = m_world.GetHCost(index, m_goalIndex);
					next.Parent = node;
					next.State = Node.NodeState.Open;
					m_open.Enqueue(next, (next.F, next.H));
				}
			}
			return m_status;
		}

		private bool IsValidIndex(int index)
		{
			return index >= 0 && index < m_nodes.Length;
		}

		private void BuildSolution(Node goal)
		{
			for (Node node = goal; node != null; node = node.Parent)
			{
				Node copy = new Node(node.Index);
				copy.G = node.G;
				copy.H = node.H;
				if (m_solution.First != null)
				{
					m_solution.First.Value.Parent = copy;
				}
				m_solution.AddFirst(copy);
			}
		}
	}
}
