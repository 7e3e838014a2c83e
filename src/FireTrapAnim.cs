/*
 * While enabled, keeps one fire-trap animation prefab on the FireTrap's Anim1 anchor, creating it
 * on enable and destroying it on disable.
 */
using UnityEngine;

public class FireTrapAnim : MonoBehaviour
{
    FireTrap owner;
    public GameObject objectAnim;
    void Awake()
    {
        owner = gameObject.GetComponent<FireTrap>();
        if (owner == null)
        {
            Debug.LogError("this is not FireTrap");
        }
    }
    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }
        // The path is fixed for every level; FireTrap.InitState adds this component only above
        // level zero. Without SDKMain.msInst nothing is created and OnDisable finds objectAnim
        // null.
        string filename = "Building/BuildingAnim/FireTrap_Anim1";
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
