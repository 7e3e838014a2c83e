using UnityEngine;

/// <summary>
/// Demo button controller
/// </summary>
[AddComponentMenu("2D Toolkit/Demo/tk2dDemoButtonController")]
public class tk2dDemoButtonController : MonoBehaviour
{
	// Update is called once per frame
	void Update()
    {
        // Turns about the local up axis at spinSpeed degrees per second; zero holds still.
        transform.Rotate(Vector3.up, spinSpeed * Time.deltaTime);
    }
	
	private void SpinLeft()
	{
		spinSpeed = 4.0f;
	}
	
	private void SpinRight()
	{
		spinSpeed = -4.0f;
	}
	
	private void StopSpinning()
	{
		spinSpeed = 0.0f;
	}
	
	float spinSpeed = 0.0f;
}
