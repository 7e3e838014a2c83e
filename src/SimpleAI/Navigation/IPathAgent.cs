using UnityEngine;


namespace SimpleAI.Navigation
{

	/// <summary>
	/// IPathAgent: Any pathfinding agent that can handle unit-specific pathfinding tasks, 
	/// such as converting smoothed paths to 3D coordinate-space positions based on the unit's footing.
	/// </summary>
	public interface IPathAgent
	{
		/// <summary>
		/// The foot position, rather than the object origin, is what path start points are taken
		/// from.
		/// </summary>
		Vector3 GetPathAgentFootPos();

		/// <summary>
		/// Exactly one of these two callbacks reports the outcome of a request. Only the success
		/// callback receives the query.
		/// </summary>
		void OnPathAgentRequestSucceeded(IPathRequestQuery request);

		void OnPathAgentRequestFailed();
	}
}
