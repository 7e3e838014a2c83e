/*
 * On destroy, releases this GameObject's Lua handler if SDKMain exists and path is set.
 */
using UnityEngine;

public class SDKTexture : MonoBehaviour 
{
    public string path = null;
    void OnDestroy()
    {
        if (SDKMain.msInst != null && path != null)
        {
            SDK.Lua.ReleaseHandler(this.gameObject);
        }
    }
}
