/*
 * Shows a numbered arrow prefab on a building's Grass anchor. Enabling loads arrow type 4,
 * SetArrowType swaps in another numbered prefab, and HideArrow hides one of its numbered children.
 * Disabling removes arrow objects and any extra BuildingArrow components.
 */
using UnityEngine;
using SDK;

public class BuildingArrow : MonoBehaviour
{
	private Building owner = null;
	private GameObject objectArrow = null;
	void Awake()
	{
		owner = gameObject.GetComponent<Building>();
		if(owner == null)
		{
			Debug.LogError("this is not building");
			return ;
		}
	}
	
	void OnEnable()
	{
		SetArrowType (4);
	}
	
	void OnDisable()
	{
		if(objectArrow != null)
		{
			UnityEngine.Object.Destroy(objectArrow);
		}
		
		// Besides its own arrow, this removes every Grass child whose name starts with Arrow. That
		// matches instantiated clones such as Arrow4(Clone) left by other instances.
		Transform t = owner.GetPointedAnchor ("Grass");
		for (int i = 0; i < t.childCount; ++i)
		{

			if (t.GetChild (i).name.StartsWith ("Arrow"))
			{
				UnityEngine.Object.Destroy (t.GetChild (i).gameObject);
			}
		}
		// Other BuildingArrow components on the same object are destroyed, so only this one
		// remains.
		BuildingArrow[] arrow = gameObject.GetComponents<BuildingArrow>();
		for (int i = 0; i < arrow.Length; ++i)
		{
			if (arrow[i] != this)
			{
				UnityEngine.Object.Destroy(arrow[i]);
			}
		}
	}
	public void SetArrowType(int size)
	{
        if (SDKMain.msInst == null)
            return;
		if (owner == null)
			return;
		// Size 0 is treated as 1, so both sizes load the Arrow1 prefab.
		if (size == 0)
		{
			size = 1;
		}
		if(objectArrow != null)
		{
			UnityEngine.Object.Destroy(objectArrow);
		}
		string loadpath = "Building"+"/"+"Arrow"+"/"+"Arrow"+size.ToString();
		var pav = SDKMain.msInst.LoadRes(loadpath, "GameObject") as GameObject;
		if(pav == null)
		{
			Debug.LogError("no such arrow");
		}
			objectArrow = UnityEngine.Object.Instantiate(pav,Vector3.zero,Quaternion.identity)as GameObject;
			Transform pp = owner.GetPointedAnchor("Grass");
			objectArrow.transform.parent = pp;
			objectArrow.transform.localPosition = Vector3.zero;
			objectArrow.transform.localScale = Vector3.one;
			objectArrow.transform.localRotation = Quaternion.identity;
			// Moves the arrow 20 units toward the camera from the anchor.
			objectArrow.transform.position += Camera.main.transform.forward*(-20);
	}

	public void HideArrow(int num)
	{
		if (objectArrow == null)
		{
			return;
		}
		// Children are looked up by name, so num 2 hides the child named 2. A missing child is
		// ignored.
		Transform tf = objectArrow.transform.FindChild (num.ToString());
		if (tf == null)
		{
			return;
		}
		tf.gameObject.SetActive (false);
	}
}
