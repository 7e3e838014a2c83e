/*
 * Parameter holder for a callback; Init sets style, entity and position and clears mbSucc, but
 * leaves mfLength and mWall unchanged.
 */
using UnityEngine;

public class PFCallBackParam
{
    public PFStyle mStyle;
    public Entity mEntity;
    public Vector3 mPos;
    public bool mbSucc;
    public float mfLength;
    public Building mWall;

    public PFCallBackParam()
    {
    }

    public void Init(PFStyle style, Entity entity, Vector3 pos)
    {
        mStyle = style;
        mEntity = entity;
        mPos = pos;
        mbSucc = false;
    }
}
