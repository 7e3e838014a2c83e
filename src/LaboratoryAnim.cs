/*
 * Animation driver for a Laboratory. On enable it picks prefab paths from a level number, then
 * instantiates three animation prefabs. Each instance is parented under the owner's anchor of the
 * matching name, its local transform is reset, and it is renamed. All three are destroyed on
 * disable. It starts with the second and third instances hidden. EnableAnim switches those two on
 * or off, while the first stays active.
 */
using UnityEngine;

public class LaboratoryAnim : MonoBehaviour
{
    private Laboratory owner;
    public GameObject objectAnim1;
    public GameObject objectAnim2;
    public GameObject objectAnim3;

    private void Awake()
    {
        // Awake runs before OnEnable, so owner is ready when OnEnable reads its config and
        // anchors.
        owner = gameObject.GetComponent<Laboratory>();
        if (owner == null)
        {
            Debug.LogError("this is not Barrack");
        }
    }
    
    private void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }
		
		string AnimAPath = string.Empty;
		string AnimBPath = string.Empty;
        string AnimCPath = string.Empty;
		
		string AnimAName = string.Empty;
		string AnimBName = string.Empty;
        string AnimCName = string.Empty;
        // The level comes from the owner's Config.All resource string through the CommonHelper
        // calls.
        int nLevel = CommonHelper.TrimChar(CommonHelper.IndexLastOf(Config.All[owner.GetCfgid()].Resource, '/'));
        // Levels 1–2, 3–4 and 5–6 map to suffixes _1, _2 and _3. Any other level leaves the first
        // two paths empty.
        if (nLevel == 1 || nLevel == 2)
        {
			AnimAPath = "Building/BuildingAnim/Laboratory_Anim1_1";
            AnimAName = "Anim1_1";
            AnimBPath = "Building/BuildingAnim/Laboratory_Anim2_1";
            AnimBName = "Anim2_1";
        }
        else if (nLevel == 3 || nLevel == 4)
        {
			AnimAPath = "Building/BuildingAnim/Laboratory_Anim1_2";
            AnimAName = "Anim1_2";
            AnimBPath = "Building/BuildingAnim/Laboratory_Anim2_2";
            AnimBName = "Anim2_2";
        }
        else if (nLevel == 5 || nLevel == 6)
        {
			AnimAPath = "Building/BuildingAnim/Laboratory_Anim1_3";
            AnimAName = "Anim1_3";
            AnimBPath = "Building/BuildingAnim/Laboratory_Anim2_3";
            AnimBName = "Anim2_3";
        }
        // The third animation uses the same prefab at every level.
        AnimCPath = "Building/BuildingAnim/Laboratory_Anim3";
        AnimCName = "Anim3";
        GameObject objectPrefab1 = SDKMain.msInst.LoadRes(AnimAPath) as GameObject;
        if (objectPrefab1 == null)
        {
            Debug.LogError("no such anim");
        }
        // A missing prefab only logs an error; the Instantiate call still runs afterwards.
        objectAnim1 = Instantiate(objectPrefab1, Vector3.zero, Quaternion.identity) as GameObject;
		// The anchor name matches the animation name, for example Anim1_2 for levels 3–4.
		objectAnim1.transform.parent = owner.GetPointedAnchor(AnimAName);
        objectAnim1.transform.localPosition = Vector3.zero;
        objectAnim1.transform.localScale = Vector3.one;
        objectAnim1.transform.localRotation = Quaternion.identity;
		// Each instance is renamed to the same name, Animation.
		objectAnim1.name = "Animation";

        GameObject objectPrefab2 = SDKMain.msInst.LoadRes(AnimBPath) as GameObject;
        if (objectPrefab2 == null)
        {
            Debug.LogError("no such anim");
        }
        objectAnim2 = Instantiate(objectPrefab2, Vector3.zero, Quaternion.identity) as GameObject;
        objectAnim2.transform.parent = owner.GetPointedAnchor(AnimBName);
        objectAnim2.transform.localPosition = Vector3.zero;
        objectAnim2.transform.localScale = Vector3.one;
        objectAnim2.transform.localRotation = Quaternion.identity;
        objectAnim2.name = "Animation";

        GameObject objectPrefab3 = SDKMain.msInst.LoadRes(AnimCPath) as GameObject;
        if (objectPrefab3 == null)
        {
            Debug.LogError("no such anim");
        }
        objectAnim3 = Instantiate(objectPrefab3, Vector3.zero, Quaternion.identity) as GameObject;
        objectAnim3.transform.parent = owner.GetPointedAnchor(AnimCName);
        objectAnim3.transform.localPosition = Vector3.zero;
        objectAnim3.transform.localScale = Vector3.one;
        objectAnim3.transform.localRotation = Quaternion.identity;
        objectAnim3.name = "Animation";

        // The lab starts with the second and third animations hidden until EnableAnim(true).
        EnableAnim(false);
    }
	
	public void EnableAnim(bool enable)
	{
        // This logs an error when the first instance lacks a tk2dSpriteAnimator. Only the second
        // and third instances are toggled below.
        tk2dSpriteAnimator anim = objectAnim1.GetComponent<tk2dSpriteAnimator>();
        if (anim == null)
        {
            Debug.LogError("no tk2dAnimatedSprite");
        }
        if (enable)
        {
            objectAnim2.gameObject.SetActive(true);
            objectAnim3.gameObject.SetActive(true);
        }
        else
        {
            objectAnim2.gameObject.SetActive(false);
            objectAnim3.gameObject.SetActive(false);
        }
	}
    private void OnDisable()
    {
        // Each instance is destroyed only if it exists, and OnEnable builds new ones when the
        // component is enabled again.
        if (objectAnim1 != null)
        {
            Destroy(objectAnim1);
        }
        if (objectAnim2 != null)
        {
            Destroy(objectAnim2);
        }
        if (objectAnim3 != null)
        {
            Destroy(objectAnim3);
        }
    }
}
