/*
 * Empty component added to living town halls; it holds no logic.
 */
using UnityEngine;

public class TownHallAnim : MonoBehaviour {

	public TownHallAnim()
    {
    	
    }
}
