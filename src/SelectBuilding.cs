/*
 * Handles the selected state of a building. SetSelected adds a BuildingArrow when the building can
 * be dragged and removes it on deselect. It toggles a one-time scale effect and a flash effect on
 * the building's tk2dSprite children, then notifies the Building with the same flag. Sprites whose
 * parent or grandparent is named Tip, Grass or Effect are left out of the effects.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Building))]
public class SelectBuilding : MonoBehaviour {

    Building owner = null;
    BuildingArrow uiArrow = null;
    protected bool isSelected = false;
    public void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("this is not building");
        }
    }

    public void SetSelected(bool sel)
    {
        isSelected = sel; 
        if (isSelected == true)
        {
            // The arrow is added only to draggable buildings and not twice; its type comes from
            // the building's grass size.
            if (gameObject.GetComponent<DragBuilding>() != null && gameObject.GetComponent<BuildingArrow>() == null) 
            {
                uiArrow = gameObject.AddComponent<BuildingArrow>();
                uiArrow.SetArrowType(owner.GetBuildingProperty().grassSize);
            }
        }
        else
        {
            if (gameObject.GetComponent<BuildingArrow>() != null)
            {
                GameObject.Destroy(gameObject.GetComponent<BuildingArrow>());
            }
        }

        // Repeating the same flag leaves existing effects as they are, because both helpers only
        // add missing components or remove present ones.
        EnableScaleEffectOnce(isSelected);
        EnableFlashEffect(isSelected);
        owner.OnSelected(isSelected);
    }

    public bool IsSelected()
    {
        return isSelected;
    }

    // 返回需要闪烁、缩放的tk2dSpirte的父节点

    List<GameObject> GetEffectedChildren()
    {
        List<GameObject> arrRet = new List<GameObject>();
        List<string> arrExcept = new List<string>() { "Tip","Grass","Effect"};

        FindAlltk2dSpriteInChildren(transform,arrRet,arrExcept);
        return arrRet;
    }

    /// <summary>
    /// fScale, 1.2 by default, is applied only to newly added scale components; existing ones keep
    /// their rate.
    /// </summary>
    void EnableScaleEffectOnce(bool bEnable,float fScale = 1.2f)
    {
        List<GameObject> arrtk2dsprite = GetEffectedChildren();

        foreach(GameObject go in arrtk2dsprite)
        {
            ScaleOnceTk2dSprite effect = go.GetComponent<ScaleOnceTk2dSprite>();
            if (bEnable == true && effect == null)
            {
                effect = go.AddComponent<ScaleOnceTk2dSprite>();
                effect.scaleRate = fScale;
            }
            else if(bEnable == false && effect != null)
            {
                GameObject.Destroy(effect);
            }
            
        }
    }
    void EnableFlashEffect(bool bEnable)
    {
        List<GameObject> arrtk2dsprite = GetEffectedChildren();

        foreach (GameObject go in arrtk2dsprite)
        {
            FlashTk2dSprite effect = go.GetComponent<FlashTk2dSprite>();
            if (bEnable == true && effect == null)
            {
                effect = go.AddComponent<FlashTk2dSprite>();
            }
            else if (bEnable == false && effect != null)
            {
                GameObject.Destroy(effect);
            }

        }
    }

    // 获取一个物体下的所有tk2dsprite组件
    public void FindAlltk2dSpriteInChildren(Transform node, List<GameObject> listRet,List<string> listExpcet)
    {
        // Depth-first walk over every descendant; children are searched even when the node has no
        // sprite or is excluded.
        for (int i = 0; i < node.childCount; i++)
        {
            Transform child = node.GetChild(i);
            //调用获取Transform组件的tk2dSprite组件的方法
            tk2dSprite t = child.GetComponent<tk2dSprite>();
            if (t != null)
            {                
                
                bool bFind = false;
                foreach(string sep in listExpcet)
                {
                    // 父节点 父父节点
                    if (sep == t.gameObject.transform.parent.name || sep == t.gameObject.transform.parent.parent.name)
                    {
                        bFind = true; break;
                    }
                }

                if (bFind == false)
                {
                    listRet.Add(t.gameObject);
                }
            }
            FindAlltk2dSpriteInChildren(child, listRet, listExpcet);
        }
    }

}
