using System.Collections.Generic;
using UnityEngine;


using SimpleAI.Planning;


namespace SimpleAI.Navigation
{
	/// <summary>
	/// IPathRequestQuery: Interface to read/write paths for pathfinding query requests.
	/// </summary>
	public interface IPathRequestQuery
	{
		/// <summary>
		/// This overload returns raw planner nodes. The overload taking a terrain returns world
		/// positions.
		/// </summary>
		LinkedList<Node> GetSolutionPath();
		// Abstracts away smoothing and converts a path into a Vector3[] that can be ready by the requester.
		Vector3[] GetSolutionPath(IPathTerrain world);

		Vector3 GetStartPos();

		Vector3 GetGoalPos();

		IPathAgent GetPathAgent();

		/// <summary>
		/// HasCompleted covers both success and failure. Check the specific result after it returns
		/// true.
		/// </summary>
		bool HasCompleted();

		bool HasSuccessfullyCompleted();


		bool HasFailed();
	}
}
