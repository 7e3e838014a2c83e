namespace SimpleAI.Navigation
{
	/// <summary>
	/// IPlanningWorld.cs
	/// Interface for an AI PlanningWorld. This should be implemented for each problem world's state space before
	/// it can be tackled by a planning algorithm.
	/// </summary>
	public interface IPlanningWorld
	{			
		/// <summary>
		/// Returns how many neighbours were written. The array is passed by reference so it can be
		/// replaced, and entries past the count are not valid.
		/// </summary>
		int GetNeighbors(int index, ref int[] neighbors);
		int GetNumNodes();
		// Gets transition costs.
		float GetHCost(int startNodeIndex, int destNodeIndex);
		float GetGCost(int startNodeIndex, int destNodeIndex);

		/// <summary>
		/// Blocked nodes are not meant to be entered by the planner.
		/// </summary>
		bool IsNodeBlocked(int index);
	}
}
