/*
 * Plays the builder hut's idle animation. On enable it instantiates the BuilderHut_Anim1 prefab
 * under the hut's Anim1 anchor with an identity local transform, and on disable it destroys that
 * object.
 */
using UnityEngine;
using SDK;

public class BuilderHutAnim : MonoBehaviour {
	private BuilderHut owner = null;
	public GameObject objectAnim = null;
	void Awake()
	{
		owner = gameObject.GetComponent<BuilderHut>();
		if(owner == null)
		{
			Debug.LogError("this is not BuilderHut");
			return ;
		}
	}
	
	void OnEnable()
	{
        if (SDKMain.msInst == null)
            return;
		string loadpath = "Building"+"/"+"BuildingAnim/BuilderHut_Anim1";
		var pav = SDKMain.msInst.LoadRes(loadpath, "GameObject") as GameObject;
		if(pav == null)
		{
			Debug.LogError("no such anim");
		}
			objectAnim = UnityEngine.Object.Instantiate(pav,Vector3.zero,Quaternion.identity)as GameObject;
			objectAnim.transform.parent = owner.GetPointedAnchor("Anim1");
			objectAnim.transform.localPosition = Vector3.zero;
			objectAnim.transform.localScale = Vector3.one;
			objectAnim.transform.localRotation = Quaternion.identity;
	}
	
	
	/// <summary>
	/// This also runs when BuilderHut.BeginWork destroys this component, which is how a working hut
	/// loses its animation.
	/// </summary>
	void OnDisable()
	{
		if(objectAnim != null)
		{
			UnityEngine.Object.Destroy(objectAnim);
		}
	}
}
