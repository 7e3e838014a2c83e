/*
 * Keeps the last-awakened instance globally and raises a "Scene.Enter" SDK event with the state
 * name and data id.
 */
using UnityEngine;

public class SceneTransform : MonoBehaviour
{
	public static SceneTransform msInst = null;

	private void Awake()
	{
		msInst = this;
	}

	public void EnterScene(enumGameState gs, int dataId = 0)
	{
        SDKMain.msInst.Call("g_event_trigger", new object[] { "Scene.Enter", gs.ToString(), dataId });
	}
}
