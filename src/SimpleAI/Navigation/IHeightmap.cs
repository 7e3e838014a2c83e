using UnityEngine;



namespace SimpleAI.Navigation
{
	/// <summary>
	/// For terrains represented as heightmaps.
	/// Used for fast sampling of terrain height.
	/// </summary>
	public interface IHeightmap
	{
		/// <summary>
		/// Height sampled from the terrain. Bilinearly interpolated.
		/// </summary>
		/// <returns>The height at the world position, if shown in terms of the terrain's world coordinates.</returns>
		/// <param name="position">the world position in terms of the scene's/world's coordinates.</param>
		float SampleHeight(Vector3 position);
	}
}
