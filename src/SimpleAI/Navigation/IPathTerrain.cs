using UnityEngine;



namespace SimpleAI.Navigation
{
	/// <summary>
	/// IPathTerrain is a path planning world space whose nodes have 3D coordinates
	/// that can be queried, hence the IPathTerrain interface.
	/// </summary>
	public interface IPathTerrain : IPlanningWorld
	{
		/// <summary>
		/// Maps a world position to a node index. GetPathNodePos maps the index back.
		/// </summary>
		int GetPathNodeIndex(Vector3 pos);

		Vector3 GetPathNodePos(int index);



		// A set of rough points on the path are passed to this delegate: take a 
		// bit of time to compute all necessarily portals.
		void ComputePortalsForPathSmoothing(Vector3[] roughPath, 
		                                    out Vector3[] aPortalLeftEndPts, out Vector3[] aPortalRightEndPts);



		/// <summary>
		/// Determines whether the specified position is in bounds.
		/// </summary>
		/// <returns><c>true</c> if is in bounds the specified position; otherwise, <c>false</c>.</returns>
		/// <param name="position">Position.</param>
		bool IsInBounds(Vector3 position);



		/// <summary>
		/// Returns a usable floor position near the given point, for positions that may lie off the
		/// walkable area.
		/// </summary>
		Vector3 GetValidPathFloorPos(Vector3 position);


		/// <summary>
		/// Gives the terrain height at a position, used to place path points at floor level.
		/// </summary>
		float GetTerrainHeight(Vector3 position);
	}
}
