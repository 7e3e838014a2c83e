/*
 * Plays tk2d sprite animation clips by name, but only after SetAnimData has supplied an animator
 * together with the AS_Animator style; in every other case Play does nothing.
 */
using UnityEngine;

public class Anim : MonoBehaviour {

	AnimStyle mAnimStyle;
	tk2dSpriteAnimator mAnimator;
	tk2dSpriteAnimationClip tClip;

	void Awake() {
		mAnimStyle = AnimStyle.AS_Sprite;
		mAnimator = null;
	}
	
	public void SetAnimData(AnimStyle astyle,
		tk2dSpriteAnimator animator)
	{
		mAnimStyle = astyle;
		mAnimator = animator;
	}

	public void Play(string animation) {
		if (mAnimator != null && mAnimStyle == AnimStyle.AS_Animator) {
		
			tClip = mAnimator.GetClipByNameVerbose(animation);
			if (tClip != null) {
				mAnimator.Play( tClip );
			}
		}
	}

}
