/*
 * Draws a range circle under a building's Grass anchor. Enabling loads the circle prefab and
 * places it there, SetGridSize and SetColor then size and tint it, and disabling destroys it.
 */
using UnityEngine;

public class BuildingCircle : MonoBehaviour 
{
    /// <summary>
    /// SetGridSize divides by this value, so a requested size of 9 gives a local scale of 1.8.
    /// </summary>
    const float circleGrid = 5F;
    Building owner = null;

    GameObject objectCircle = null;

    void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("this is not building");
            return;
        }
    }

    public void SetGridSize(float scale)
    {
        // Does nothing if the circle was never loaded. Callers size the circle right after
        // AddComponent, which has already run the enable step on an active object.
        if (objectCircle == null)
            return;
        objectCircle.transform.localScale = Vector3.one * scale / circleGrid;
    }

	public void SetColor(Color color)
	{
        objectCircle.GetComponent<tk2dSprite>().color = color;
	}

    void OnEnable()
    {
        if (SDKMain.msInst == null)
            return;
        string loadpath = "Building"+"/"+"Circle"+"/"+ "Circle";
        var pav = SDKMain.msInst.LoadRes(loadpath, "GameObject") as GameObject;
        if (pav == null)
        {
            Debug.LogError("no such circle");
        }
        objectCircle = Instantiate(pav, Vector3.zero, Quaternion.identity) as GameObject;
        Transform pp = owner.GetPointedAnchor("Grass");
        objectCircle.transform.parent = pp;
        objectCircle.transform.localPosition = Vector3.zero;
        objectCircle.transform.localScale = Vector3.one;
        objectCircle.transform.localRotation = Quaternion.identity;
        // Offsets the circle 20 units toward the camera from the anchor.
        objectCircle.transform.position += Camera.main.transform.forward * (-20);
    }

    void OnDisable()
    {
        if (objectCircle != null)
        {
            Destroy(objectCircle);
        }
    }
}
