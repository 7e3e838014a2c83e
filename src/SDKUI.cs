/*
 * On destroy, asks Lua to uncache its ui name while SDKMain is live.
 */
using UnityEngine;

public class SDKUI : MonoBehaviour {

    public string ui = null;
    void OnDestroy()
    {
        if (SDKMain.msInst != null && ui != null)
        {
            SDKMain.msInst.Call("g_unity_uncache", ui);
        }
    }
}
