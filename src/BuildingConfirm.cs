/*
 * Places a confirm and cancel button pair over a building being placed, and keeps it over the
 * building's Tip anchor in every LateUpdate. Ok raises the confirm event through the SDK call.
 * Cancel raises the cancel event unless BlockCancel has been called. Disabling the component
 * destroys the buttons.
 */
using UnityEngine;
using SDK;

public class BuildingConfirm : MonoBehaviour 
{
	private Building workBuilding = null;
	
	private GameObject objectConfirm = null;

	private UIButton buttonOk = null;
	private UIButton buttonCancel = null;
	private System.Action<bool> actionCallback = null;

	private bool can_cancel = true;

	void Awake ()
	{
		workBuilding = gameObject.GetComponent<Building> ();
		if (workBuilding == null) {
			Debug.LogError ("This is not building");
			return;
		}
	}

	void OnEnable ()
	{
		if (SDKMain.msInst == null)
			return;

		GameObject pav = SDKMain.msInst.LoadRes ("UI/Prefab/BuildingUI/ConfirmButton", "GameObject") as GameObject;
		
		objectConfirm = Instantiate (pav, Vector3.zero, Quaternion.identity) as GameObject;
		objectConfirm.transform.parent = transform;


		buttonOk = objectConfirm.transform.FindChild ("Ok").gameObject.GetComponent<UIButton> ();
		buttonCancel = objectConfirm.transform.FindChild ("Cancel").gameObject.GetComponent<UIButton> ();
		UIEventListener.Get (buttonOk.gameObject).onClick = OnClickOK;
		UIEventListener.Get (buttonCancel.gameObject).onClick = OnClickCancel;

	}
	public void SetOnConfirm(System.Action<bool> onConfirm)
	{
		actionCallback = onConfirm;
	}
	
	public void EnableConfirm (bool bEnable)
	{
	}
	
	void OnClickOK (GameObject go)
	{
		SDKMain.msInst.Call ("g_event_trigger", "Event.ConfirmCreateBuilding");
	}
	
	void OnClickCancel (GameObject go)
	{
		if (can_cancel)
		{
			SDKMain.msInst.Call ("g_event_trigger", "Event.CancelCreateBuilding");
		}
	}
	
	void OnDisable ()
	{
		Destroy (objectConfirm);
	}
	
	
	public Vector3 GetButtonOKPosition()
	{
		if (buttonOk != null)
		{
			// Returns the Ok button's screen point under the UI camera, shifted by its collider
			// center when it has one. Before the buttons exist it returns zero.
			Vector3 v = UICamera.mainCamera.WorldToScreenPoint(buttonOk.gameObject.transform.position);
			BoxCollider box = buttonOk.GetComponent<BoxCollider>();
			if (box != null)
			{
				return v+box.center;
			}
				
			return v;
		}
		return Vector3.zero;
	}
	
	public void BlockCancel ()
	{
		can_cancel = false;
	}
	
	void LateUpdate ()
	{
		Transform tran = workBuilding.GetPointedAnchor("Tip");
		if (tran != null)
		{
			// Projects the anchor to the screen with the main camera and then back into UI world
			// space, with z flattened to 0.
			Vector3 pos = Camera.main.WorldToScreenPoint(tran.position);
			Vector3 v0 = UICamera.mainCamera.ScreenToWorldPoint(pos);
			// Scale follows the ratio of the two orthographic sizes. With a UI size of 1 and a
			// main size of 5 the scale is 0.02, and zooming the main camera in makes the buttons
			// larger.
			objectConfirm.transform.localScale = Vector3.one*(UICamera.mainCamera.orthographicSize / Camera.main.orthographicSize) * 0.1f;
			objectConfirm.transform.position = new Vector3(v0.x, v0.y, 0);
		}
	}
}
