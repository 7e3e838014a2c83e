/*
 * Adds a screen-sized box collider, centred five units forward, when its object wakes.
 */
using UnityEngine;

public class ADDBoxHelper : MonoBehaviour
{
	private void Awake()
	{
		BoxCollider boxCollider = base.gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector3((float)Screen.width, (float)Screen.height, 0f);
		boxCollider.center = new Vector3(0f, 0f, 5f);
	}
}
