/*
 * Empty component added to built, living wizard towers; no logic.
 */
using UnityEngine;

public class WizardTowerAnim : MonoBehaviour {

	public WizardTowerAnim()
    {
    	
    }
}
