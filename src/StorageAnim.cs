/*
 * Empty behaviour component with only a parameterless constructor.
 */
using UnityEngine;

public class StorageAnim : MonoBehaviour {

	public StorageAnim()
    {
    	
    }
}
