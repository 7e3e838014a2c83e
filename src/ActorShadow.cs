/*
 * Attaches a named effect prefab as an actor's shadow. SetType loads it from the Effect resources,
 * replaces any current shadow and parents the new one under the actor's Shadow anchor with an
 * identity local transform, and disabling the component destroys it.
 */
using UnityEngine;
public class ActorShadow : MonoBehaviour {
	private Actor owner = null;
	public GameObject objectAnim = null;
	void Awake()
	{
		owner = gameObject.GetComponent<Actor>();
		if(owner == null)
		{
			Debug.LogError("this is not Actor");
			return ;
		}
	}
	
	void OnEnable()
	{
	}
	
	public void SetType(string name)
	{
		string loadpath = "Effect"+"/"+ name;
		// The old shadow is destroyed before the SDK check, so a missing SDK instance leaves the
		// actor with no shadow.
		if(objectAnim != null)
		{
			UnityEngine.Object.Destroy(objectAnim);
		}
		
		if (SDKMain.msInst == null)
			return;
		var pav = SDKMain.msInst.LoadRes(loadpath, "GameObject") as GameObject;
		if(pav == null)
		{
			Debug.LogError("no such prefeb");
		}
		objectAnim = UnityEngine.Object.Instantiate(pav,Vector3.zero,Quaternion.identity)as GameObject;
		objectAnim.transform.parent =owner.GetPointedAnchor("Shadow");
		objectAnim.transform.localPosition = Vector3.zero;
		objectAnim.transform.localScale = Vector3.one;
		objectAnim.transform.localRotation = Quaternion.identity;
	}
	
	void OnDisable()
	{
		if(objectAnim != null)
		{
			UnityEngine.Object.Destroy(objectAnim);
		}
	}
}
