// Stand-in for the SimpleAI path library's planner Node, written from the game's callers.
namespace SimpleAI.Planning
{
	/// <summary>
	/// One node of an A* search: its world index, its parent on the best known route and its costs.
	/// A solution path is a list of these from start to goal.
	/// </summary>
	public class Node
	{
		internal enum NodeState { Unvisited, Open, Closed }

		internal NodeState State;

		public Node(int index)
		{
			Index = index;
		}

		public int Index { get; private set; }

		public Node Parent { get; internal set; }

		/// <summary>Cost from the start to this node.</summary>
		public float G { get; internal set; }

		/// <summary>Estimated cost from this node to the goal.</summary>
		public float H { get; internal set; }

		public float F
		{
			get { return G + H; }
		}

		internal void Reset()
		{
			State = NodeState.Unvisited;
			Parent = null;
			G = 0f;
			H = 0f;
		}
	}
}
