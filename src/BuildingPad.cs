/*
 * Shows a coloured footprint pad under a building's Grass anchor while it is placed. Enabling
 * creates a size-4 pad, and SetPadType swaps it for a size-matched one. SetPadGreen or SetPadRed
 * tint it, and disabling destroys it.
 */
using UnityEngine;

public class BuildingPad : MonoBehaviour
{
    Building workBuilding;
    GameObject objectPad;
    void Awake()
    {
        workBuilding = gameObject.GetComponent<Building>();
        if (workBuilding == null)
        {
            Debug.LogError("this is not building");
        }
    }
    void OnEnable()
    {
        // AddComponent runs this at once, so a caller that then calls SetPadType briefly creates
        // this default pad and replaces it.
        SetPadType(4);
    }

    void OnDisable()
    {
        if (objectPad != null)
        {
            GameObject.Destroy(objectPad);
        }
    }

    public void SetPadType(int size)
    {
        if (SDKMain.msInst == null)
        {
            return; // 编辑器用。
        }
        // 保证本实例只有一个贴图的实例。
        if (objectPad != null)
        {
            GameObject.Destroy(objectPad);
        }
        string filename = "Building/Pad/Pad" + size;
        GameObject gameObj = SDKMain.msInst.LoadRes(filename, "GameObject") as GameObject;

        if (gameObj == null)
        {
            Debug.LogError("no such pad");
        }

        objectPad = GameObject.Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;
        Transform anchor = workBuilding.GetPointedAnchor("Grass");

        objectPad.transform.parent = anchor;
        objectPad.transform.localPosition = Vector3.zero;
        objectPad.transform.localScale = Vector3.one;
        objectPad.transform.localRotation = Quaternion.identity;
    }

    public void SetPadGreen()
    {
        // The tk2dSprite may sit on the pad root or on a child; the first one found is tinted.
        tk2dSprite sprite = objectPad.transform.GetComponent<tk2dSprite>();
        if (sprite == null)
        {
            sprite = objectPad.transform.GetComponentInChildren<tk2dSprite>();
        }
        // Components are 0-255 values scaled to 0-1, here RGB 9, 218, 6.
        sprite.color = new Color(9f / 255f, 218f / 255f, 6f / 255f);
    }

    public void SetPadRed()
    {
        tk2dSprite sprite = objectPad.transform.GetComponent<tk2dSprite>();
        if (sprite == null)
        {
            sprite = objectPad.transform.GetComponentInChildren<tk2dSprite>();
        }
        sprite.color = new Color(210 / 255f, 21 / 255f, 6 / 255f);
    }
}
