/*
 * Caches and plays audio clips through two sources: one for background music and one for one-shot
 * effects. Clips load by name from the Music/ folder on first request and stay in a per-category
 * dictionary. Both dictionaries are created in Start, so the play methods need Start to have run.
 * Mute and Resume switch either category, and Clear empties both caches.
 */
using UnityEngine;
using System.Collections.Generic;

public class Audio : MonoBehaviour
{
	
	const string msBaseAudioPath = "Music/";
	
	public static Audio msInst = null;
	
	public AudioSource mAudioMusic;
	Dictionary<string, AudioClip> mMusicName2Assets;
	
	public AudioSource mAudioEffect;
	Dictionary<string, AudioClip> mEffectName2Assets;
	
	GameEventCallBack pOnStart;
	GameEventCallBack pStateChg;

	bool mbMusicOn = true;

	void Awake()
	{
		msInst = this;
		bool bMusic = true;
		// The settings call may overwrite both flags. Only bMusic is acted on here, and it decides
		// whether the effect source starts muted or not.
		UISetting.OperMusicSound(ref mbMusicOn, ref bMusic);

		if (bMusic)
		{
			Resume(AudioCtg.AC_AdEfx);
		}
		else
		{
			Mute(AudioCtg.AC_AdEfx);
		}

        // Adds Clear to the SDK.Lua clear list, so both clip caches can be emptied from there.
        SDK.Lua.delegate_clear_list.Add(Clear);
	}


    public int Clear()
    {
        if (mMusicName2Assets != null) mMusicName2Assets.Clear();
        if (mEffectName2Assets != null) mEffectName2Assets.Clear();
        return 0;
    }

	// Use this for initialization
	void Start()
	{
		mMusicName2Assets = new Dictionary<string, AudioClip>();
		mEffectName2Assets = new Dictionary<string, AudioClip>();
		
		pOnStart = new GameEventCallBack(OnStart);
		
		pStateChg = new GameEventCallBack(OnStateChg);
	}
	

	

	/// <summary>
	/// Muting music pauses it and clears mbMusicOn, so later PlayAudioMusic calls only assign the
	/// clip. Any other category mutes the effect source.
	/// </summary>
	public void Mute(AudioCtg ac)
	{
		if(ac == AudioCtg.AC_Music)
		{
			mbMusicOn = false;
			mAudioMusic.Pause();
		}
		else
		{
			mAudioEffect.mute = true;
		}
	}

	public void Resume(AudioCtg ac)
	{
		if(ac == AudioCtg.AC_Music)
		{
			mbMusicOn = true;
			mAudioMusic.Play();
		}
		else
		{
			mAudioEffect.mute = false;
		}
	}

	//循环
	public void PlayAudioMusic(string name)
	{
        Debug.LogError("Play Music " + name);
		AudioClip clip = null;
		// A failed load is not cached, so a missing clip is looked up again on every call.
		if (!mMusicName2Assets.TryGetValue(name, out clip))
		{
			clip = ResLoad.msInst.LoadAudio(msBaseAudioPath + name);
			if(clip != null )
			{
				mMusicName2Assets.Add(name, clip);
			}
		}
		
		if (clip != null)
		{
			// Restarts music only when a different clip is requested, so the same track is not
			// restarted. With music off the clip is only set, and Resume starts it.
			if (mAudioMusic.clip == null || mAudioMusic.clip.name != name)
			{
				mAudioMusic.clip = clip;
				if (mbMusicOn)
				{
					mAudioMusic.Play();
				}
			}
		}
		
	}

	//一次
	public void PlayAudioEffect(string name)
	{
        Debug.LogError("Play Music Once " + name);
		// While the effect source is muted, nothing is loaded or cached.
		if (!mAudioEffect.mute)
		{
			AudioClip clip = null;
			if (!mEffectName2Assets.TryGetValue(name, out clip))
			{
				clip = ResLoad.msInst.LoadAudio(msBaseAudioPath + name);
				if (clip != null)
				{
					mEffectName2Assets.Add(name, clip);
				}
			}

			if (clip != null)
			{

				// Skips playback when the source's assigned clip already carries this name.
				if (mAudioEffect.clip == null || mAudioEffect.clip.name != name)
				{
					mAudioEffect.PlayOneShot(clip);
				}
			}
		}
	}
	
	
	protected void OnStateChg(object sender)
	{
	}
	
	protected void OnStart(object sender)
	{
	}
}
