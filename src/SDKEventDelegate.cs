/*
 * Holds one Lua function and invokes it from CallBack, doing nothing while none is set.
 */
using UnityEngine;
using SDK;

public class SDKEventDelegate : MonoBehaviour {

  private Lua.LuaFunction cb;

  public void Set(Lua.LuaFunction f)
  {
    cb = f;
  }
  public void CallBack () 
  {
    if (cb == null)
    {
      return;
    } 
    cb.Invoke();
  }
}
