using UnityEngine;

/// <summary>
/// Rotates an object with constant speed
/// </summary>
public class ParticleEitteRota : MonoBehaviour
{
	///宇宙旋转速度
	public int RotateXSpeed;
	
	public int RotateYSpeed;
	
	public int RotateZSpeed;

	// Update is called once per frame
	void Update()
	{
        // Speeds are degrees per second about local axes, independent of frame rate.
        transform.Rotate(RotateXSpeed * Time.deltaTime, RotateYSpeed * Time.deltaTime, RotateZSpeed * Time.deltaTime);
	}
}
