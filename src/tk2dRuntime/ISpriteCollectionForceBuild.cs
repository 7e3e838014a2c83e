using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Implement this if your tk2dBaseSprite equivalent requires manual rebuilding on reloading
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// Return true when this object draws from the given collection, so that ForceBuild is
		/// called for it on reload.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
