using UnityEngine;

public class BgMusicSetting : MonoBehaviour {
    public string musicName;

	// Use this for initialization
	void Start () {
        // Starts the named music once, when the object starts.
        Audio.msInst.PlayAudioMusic(musicName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
