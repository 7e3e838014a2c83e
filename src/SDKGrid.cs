using UnityEngine;

[AddComponentMenu("GSDK/SDKGrid")]
[ExecuteInEditMode]
public class SDKGrid : UIGrid {
    bool repositionNow = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Intentionally left with an empty body, so calling it never rearranges children.
    /// </summary>
    public void Reposition()
    {
	}
}
