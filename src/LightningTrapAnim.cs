/*
 * Builds one animation prefab under the trap's Anim1 anchor on enable and destroys it on disable.
 * A new instance is made each time the component is enabled.
 */
using UnityEngine;

public class LightningTrapAnim : MonoBehaviour
{
    private LightningTrap owner;
    public GameObject objectAnim;

    private void Awake()
    {
        // Awake runs before OnEnable, so owner is set when OnEnable asks for its Anim1 anchor.
        owner = gameObject.GetComponent<LightningTrap>();
        if (owner == null)
        {
            Debug.LogError("this is not LightningTrap");
        }
    }

    private void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }

        // 加载动画
        string animPath = "Building/BuildingAnim/LightningTrap_Anim1";
        GameObject objectPrefab = SDKMain.msInst.LoadRes(animPath) as GameObject;
        if (objectPrefab == null)
        {
            Debug.LogError("no such prefeb");
        }
        objectAnim = Instantiate(objectPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        // After parenting, the local position, scale and rotation are reset so the effect sits
        // exactly on the anchor.
        objectAnim.transform.parent = owner.GetPointedAnchor("Anim1");
        objectAnim.transform.localPosition = Vector3.zero;
        objectAnim.transform.localScale = Vector3.one;
        objectAnim.transform.localRotation = Quaternion.identity;
    }

    private void OnDisable()
    {
        // The null check skips Destroy when OnEnable returned early and never created the
        // instance.
        if (objectAnim != null)
        {
            Destroy(objectAnim);
        }
    }
}
