/*
 * Restarts every ParticleSystem and Animation under this object, inactive ones included, either
 * once or looping; Start plays once, and both modes can also be run from the inspector context
 * menu.
 */
using UnityEngine;

public class ParticleAndAnimation : MonoBehaviour
{
	// Use this for initialization
    void Start()
    {
		PlayOnce();
    }
	
	[ContextMenu("Play Loop")]
	public void PlayLoop() 
	{
		ParticleSystem[] particleSystems = this.GetComponentsInChildren<ParticleSystem>(true);
		foreach (ParticleSystem particle in particleSystems)
		{
			particle.loop = true;
			particle.Play();
		}
		
		Animation[] animations = this.GetComponentsInChildren<Animation>(true);
		foreach (Animation animation in animations)
		{
			animation.wrapMode = WrapMode.Loop;
			animation.Play();
		}
	}
	
	[ContextMenu("Play Once")]
	public void PlayOnce()
	{
		ParticleSystem[] particleSystems = this.GetComponentsInChildren<ParticleSystem>(true);
		foreach (ParticleSystem particle in particleSystems)
		{
			// The loop flag is reset explicitly so that a prior PlayLoop call does not leave
			// particles repeating.
			particle.loop = false;
			particle.Play();
		}
		
		Animation[] animations = this.GetComponentsInChildren<Animation>(true);
		foreach (Animation animation in animations)
		{
			animation.wrapMode = WrapMode.Once;
			animation.Play();
		}
	}
}
