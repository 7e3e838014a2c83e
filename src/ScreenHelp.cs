/*
 * Computes an object's position relative to a chosen ancestor by adding up local positions along
 * the hierarchy. Awake stores the instance in a static field, so the last instance to wake is the
 * one reached.
 */
using UnityEngine;

public class ScreenHelp : MonoBehaviour
{

    public static ScreenHelp Instance;//定义一个静态变量来保存类的实例

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 获取指定对象相对于指定父级父级的相对位置
    /// </summary>
    /// <param name="positionObj">结点对象</param>
	/// <param name="CurrentParent">当前父结点</param>
    public Vector3 GetCurrentParentPosition(GameObject positionObj, GameObject CurrentParent)
    {
        // Only translations are summed; ancestor rotation and scale are not applied. Example: a
        // child at (1,0,0) under A at (2,0,0) under B at (5,0,0), asked relative to B, gives
        // (8,0,0), because B's own local position is included.
        Vector3 oldPosition = positionObj.transform.localPosition;
        FindOldParent(positionObj, CurrentParent, ref oldPosition);
        return oldPosition;
    }

    /// <summary>
    /// 获得指定结点原来的父级
    /// </summary>
    /// <param name="obj">指定结点</param>
    /// <param name="currentParent">当前父级父级</param>
    /// <returns>当前父级父级</returns>
    GameObject FindOldParent(GameObject obj, GameObject currentParent, ref Vector3 oldParentPosition)
    {
        // If the root is reached without meeting currentParent, the accumulated value is replaced
        // by the root's own local position and the root is returned.
        if (obj.transform.parent != null)
        {
            GameObject oldparent = obj.transform.parent.gameObject;
            oldParentPosition = oldparent.transform.localPosition + oldParentPosition;
            if (oldparent == currentParent)
            {
                return oldparent;
            }
            else
            {
                return FindOldParent(oldparent, currentParent, ref oldParentPosition);
            }
        }
        else
        {
            oldParentPosition = obj.transform.localPosition;
            return obj;
        }
    }
}
