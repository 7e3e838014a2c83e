/*
 * Settings window that keeps music, sound and language choices in PlayerPrefs. The static helpers
 * serve code outside the window: GetLang copies the stored language, CN by default, into
 * Config.text.lang, and OperMusicSound reports whether each switch is on. Start fills the
 * localized labels and wires the buttons. Each toggle flips its stored 0/1 value, saves it, mutes
 * or resumes the matching audio category, and relabels its button. The language button does
 * nothing here; UILanguage writes the same m_Language key.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISetting : UIWin
{
    /// <summary>
    /// Music and sound are stored as ints, 1 for on and 0 for off, with 1 assumed when the key is
    /// missing.
    /// </summary>
    const string m_music = "UISetting_Music";
    const string m_sound = "UISetting_Sound";
    public const string m_Language = "UISetting_Language";
    string openText;
    string closeText;
    /// <summary>
    /// Maps a stored language code to the localization key shown on the language button.
    /// </summary>
    public Dictionary<string, string> DictLanguage = new Dictionary<string, string>() { { "CN", "UI_yuyanxianshi" }, { "EN", "UI_English" },  };

    public static  string GetLang()
    {
        string lang = PlayerPrefs.GetString(m_Language,"CN");
        Config.text.lang = lang;
        return lang;
    }
    public static void OperMusicSound(ref bool music,ref bool adEfx)
    {
        int iMusicVal = PlayerPrefs.GetInt(m_music, 1);
        int iSoundVal = PlayerPrefs.GetInt(m_sound, 1);

        // Any stored value other than 1 counts as off.
        music = iMusicVal == 1 ? true : false;
        adEfx = iSoundVal == 1 ? true : false;

    }
    static void SetMusicSound(AudioCtg ac,int val)
    {
        // Zero mutes the category; any other value resumes it.
        if (val == 0)
            Audio.msInst.Mute(ac);
        else
            Audio.msInst.Resume(ac);
    }

    void Start()
    {
        openText = Utility.msInst.UIKey2Str("Button_music_on");
        closeText = Utility.msInst.UIKey2Str("Button_music_off");

        //1:on 0:off
        int musicVal = PlayerPrefs.GetInt(m_music, 1);
        int soundVal = PlayerPrefs.GetInt(m_sound, 1);

        UILabel label = transform.FindChild("Title").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str("UI_shezhi");
        label = transform.FindChild("MusicText").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str("UI_music");
        label = transform.FindChild("LanguageText").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str("UI_yuyan");
        label = transform.FindChild("SoundText").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str("UI_music_click");
        label = transform.FindChild("BtnMusic/Text").GetComponent<UILabel>();
        // While a setting is on (1), its button carries the text looked up for Button_music_off,
        // otherwise the "on" text; the toggle handlers keep the same rule.
        label.text = musicVal == 1 ? closeText : openText;
        label = transform.FindChild("BtnSound/Text").GetComponent<UILabel>();
        label.text = soundVal == 1 ? closeText : openText;

        label = transform.FindChild("BtnHelp/Text").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str("Button_help");

        // A missing or unknown language code shows the CN entry's text.
        string lang = PlayerPrefs.GetString(m_Language);
        if( DictLanguage.ContainsKey(lang) ){
            lang = DictLanguage[lang];
        }else {
            lang = DictLanguage["CN"];
        }

        label = transform.FindChild("BtnLanguage/Text").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str(lang);

        UIEventListener.Get(transform.FindChild("BtnMusic").gameObject).onClick = BtnMusicEvent;
        UIEventListener.Get(transform.FindChild("BtnSound").gameObject).onClick = BtnSoundEvent;
        UIEventListener.Get(transform.FindChild("BtnLanguage").gameObject).onClick = BtnLanguageEvent;
        UIEventListener.Get(transform.FindChild("BtnClose").gameObject).onClick = (GameObject go) =>
        {
            Close();
        }; 
    }

    private void  BtnMusicEvent(GameObject go)
    {
        // Reads the saved value rather than a field, so the toggle follows changes written
        // elsewhere. Save flushes the prefs at once instead of waiting for quit.
        int val = PlayerPrefs.GetInt(m_music, 1);
        val = val == 1 ? 0 : 1;
        PlayerPrefs.SetInt(m_music, val);
        PlayerPrefs.Save();
        SetMusicSound(AudioCtg.AC_Music, val);

        UILabel label = transform.FindChild("BtnMusic/Text").GetComponent<UILabel>();
        label.text = val == 1 ? closeText : openText;
    }
    private void BtnSoundEvent(GameObject go)
    {
        int val = PlayerPrefs.GetInt(m_sound, 1);
        val = val == 1 ? 0 : 1;
        PlayerPrefs.SetInt(m_sound, val);
        PlayerPrefs.Save();
        SetMusicSound(AudioCtg.AC_AdEfx, val);

        UILabel label = transform.FindChild("BtnSound/Text").GetComponent<UILabel>();
        label.text = val == 1 ? closeText : openText;
    }
    private void BtnLanguageEvent(GameObject go)
    {
    }
    void OnDestroy()
    {
    }
}
