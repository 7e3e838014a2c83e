/*
 * ResObject subclass that sets its resource type to texture in Awake after the base setup; Update
 * and OnDestroy simply forward to the base.
 */
using UnityEngine;

public class Tex : ResObject
{

    public Tex()
    {

    }

    protected override void Awake() 
    {
        base.Awake();

        this.mResType = ResType.RT_Texture;
    }
    protected override void Update() 
    {
        base.Update();
    }
    protected override void OnDestroy() 
    {
        base.OnDestroy();
    }
}
