/*
 * Attaches the torch animation prefab to a Decoration's Anim1 anchor while enabled and destroys it
 * on disable. Decoration.AddAnim adds this component for torch-type entries.
 */
using UnityEngine;

public class DecTorchAnim : MonoBehaviour
{
    Decoration owner;
    public GameObject objectAnim;
    void Awake()
    {
        owner = gameObject.GetComponent<Decoration>();
        if (owner == null)
        {
            Debug.LogError("this is not Decoration");
        }
    }
    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }
        // The path is fixed, so every instance shows the same animation; without SDKMain.msInst
        // nothing is created and OnDisable finds objectAnim null.
        string filename = "Building/BuildingAnim/Decoration_HuoJu_Anim1";
        GameObject gameObj = SDKMain.msInst.LoadRes(filename, "GameObject") as GameObject;

        if (gameObj == null)
        {
            Debug.LogError("no such prefeb");
        }

        objectAnim = GameObject.Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;

        objectAnim.transform.parent = owner.GetPointedAnchor("Anim1");
        objectAnim.transform.localPosition = Vector3.zero;
        objectAnim.transform.localScale = Vector3.one;
        objectAnim.transform.localRotation = Quaternion.identity;
    }
    void OnDisable()
    {
        if (objectAnim != null)
        {
            GameObject.Destroy(objectAnim);
        }
    }
}
