/*
 * Reload restarts the demo by loading the current scene again through its build index.
 */
using UnityEngine;

/// <summary>
/// Demo controller
/// </summary>
[AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
public class tk2dDemoReloadController : MonoBehaviour
{
	private void Reload()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
