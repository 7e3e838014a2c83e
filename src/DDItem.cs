using UnityEngine;


/// <summary>
/// This script allows items to become draggable.
/// </summary>
public class DDItem : MonoBehaviour
{
    /// <summary>
    /// Transform this script works with.
    /// </summary>

    Transform mTrans;

    /// <summary>
    /// Whether we are currently being dragged by the mouse.
    /// </summary>

    bool mbDragging = false;

    /// <summary>
    /// Original parent object.
    /// </summary>

    Transform mParent;


    public int mIndex = 1;

    Vector3 mLocalPos;

    public DragType mDragType = DragType.Position;


    /// <summary>
    /// Get a reference to the transform we'll be working with.
    /// </summary>

    void Awake() { mTrans = gameObject.transform; }

    void OnDrag(Vector2 delta)
    {
        if (enabled)
        {
            if (!mbDragging)
            {
                // At the start of a drag the collider is turned off so the item under the pointer
                // can get the drop.
                Collider c = collider;

                if (c != null) c.enabled = false;
                mbDragging = true;

                ///把该物体放到根结点层次
                mParent = mTrans.parent;
                // Moves the item under the drag root so other layouts don't clip it; z -10 puts it
                // in front.
                mTrans.parent = DDRoot.mTrans;
                mLocalPos = mTrans.localPosition;

                Vector3 pos = mLocalPos;
                pos.z = -10;
                mTrans.localPosition = pos;

                //上置最上层
                BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ///给该物体增加移动
                mTrans.localPosition += (Vector3)delta;
            }
        }
    }

    void OnPress(bool press)
    {
        if (enabled && mbDragging)
        {
            mbDragging = false;

            if (!press) Drop();

            // The collider comes back after 0.2 seconds so the release doesn't count as a new
            // press.
            Invoke("ResetCollider", 0.2f);
        }
    }

    void ResetCollider()
    {
        Collider c = collider;
        if (c != null) c.enabled = true;
    }

    /// <summary>
    /// Drop the item and reset its parent and position.
    /// </summary>
    void Drop()
    {
        //退回原始位置
        mTrans.localPosition = mLocalPos;
        // The stored position belongs to the original parent's space, so it is set before the
        // parent changes back.
        mTrans.parent = mParent;
        BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);
    }

    void OnDrop(GameObject gobj)
    {
        DDItem item = gobj.GetComponent<DDItem>();
    }
    void OnClick()
    {
    }
}
