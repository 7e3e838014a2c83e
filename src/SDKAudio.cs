/*
 * Forwards music and one-shot effect requests by name to Lua globals through SDKMain.msInst, when
 * one exists.
 */
using UnityEngine;
public class SDKAudio : MonoBehaviour 
{	
	public void PlayMusic(string name)
	{
		if (SDKMain.msInst != null)
			SDKMain.msInst.Call("g_play_music", name);
	}

	public void PlayOnce(string name)
	{
        if (SDKMain.msInst != null)
			SDKMain.msInst.Call("g_play_effect", name);
	}
}
