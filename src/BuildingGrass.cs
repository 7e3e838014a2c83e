/*
 * Keeps one lawn sprite under a building's Grass anchor, chosen by a type prefix and a size. Awake
 * caches that anchor, its original parent and the scene's BG object. SetType must run before
 * SetGrassSize for the prefix to apply.
 */
using UnityEngine;

public class BuildingGrass : MonoBehaviour
{
    Building workBuilding;
    public GameObject objectGrass;
    public Transform grassParent;
    public Transform grass;
    GameObject bg;

    string grassType = "Grass";

    void Awake()
    {
        workBuilding = gameObject.GetComponent<Building>();
        if (workBuilding == null)
        {
            Debug.LogError("this is not building");
        }
        grass = workBuilding.GetPointedAnchor("Grass");
        // 找到bg。
        bg = GameObject.Find("/GameRoot/SceneRoot/BG");

        grassParent = grass.transform.parent;
    }

    public void SetGrassSize(int size)
    {
        if (SDKMain.msInst == null)
        {
            return; // 编辑器用。
        }

        // 保证本实例只有一个贴图的实例。
        if (objectGrass != null)
        {
            GameObject.Destroy(objectGrass);
        }
        // With the default type, size 3 loads "Building/Grass/Grass3"; after SetType("CaoPi") it
        // loads "Building/Grass/CaoPi3".
        string filename = "Building/Grass/" + grassType + size;
        GameObject gameObj = SDKMain.msInst.LoadRes(filename, "GameObject") as GameObject;

        if (gameObj == null)
        {
            Debug.LogError("no such grass");
        }

        objectGrass = GameObject.Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;

        objectGrass.transform.parent = grass;
        objectGrass.transform.localPosition = Vector3.zero;
        objectGrass.transform.localScale = Vector3.one;
        objectGrass.transform.localRotation = Quaternion.identity;

        if (State.msInst.IsFightState())
        {
            GrassMove();
        }
    }

    public void GrassMove()
    {
        // Parenting under bg and zeroing local z flattens the anchor onto the BG plane while
        // keeping x and y; because reparenting keeps world position, that depth survives the move
        // back to grassParent.
        grass.transform.parent = bg.transform;
        grass.transform.localPosition = new Vector3(grass.transform.localPosition.x, grass.transform.localPosition.y, 0);
        grass.transform.parent = grassParent;
    }

    public void SetType(string strType)
    {
        grassType = strType;
    }
}
