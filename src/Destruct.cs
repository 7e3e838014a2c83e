using UnityEngine;

//自销毁脚本，在 mfLife 秒后销毁所挂载的 GameObject。

public class Destruct : MonoBehaviour
{
    public float mfLife = 1.0f;         //生命周期


    // Use this for initialization
    void Start()
    {
        // mfLife is read at Start, so a change after that has no effect.
        Invoke("_Destruct", mfLife);
    }

    void _Destruct()
    {
        DestroyObject(this.gameObject);    //销毁自身  
    }
}
