/*
 * Language picker window. Start sets the localized title, wires the close and return buttons, and
 * gives each child of DragPanel/Grid a click handler. A click writes the clicked object's name
 * into Config.text.lang and into PlayerPrefs, so the children's names act as language codes. The
 * prefs are flushed when the window is destroyed.
 */
using UnityEngine;

public class UILanguage : UIWin {

	void Start () 
    {
        UILabel label = transform.FindChild("Title").GetComponent<UILabel>();
        label.text = Utility.msInst.UIKey2Str("UI_shezhi");
		UIEventListener.Get(transform.FindChild("BtnClose").gameObject).onClick = (GameObject go) =>{
			Close();
		};
        UIEventListener.Get(transform.FindChild("BtnReturn").gameObject).onClick = (GameObject go) =>
        {
            Close();
            // Return closes this window and loads UISetting at depth 2; LoadUI hands back the
            // cached UISetting if one is still registered.
            UIManager.Instance.LoadUI<UISetting>(UIManager.Folder.Default, 2, null);
        };
        Transform grid = transform.FindChild("DragPanel/Grid");
        for (int i=0;i<grid.childCount;i++)
        {
            UIEventListener.Get(grid.GetChild(i).gameObject).onClick = BtnLanguageEvent;
        }
	}

    private void BtnLanguageEvent(GameObject go)
    {
        Config.text.lang = go.name;
        PlayerPrefs.SetString(UISetting.m_Language, go.name);
    }

    void OnDestroy()
    {
        PlayerPrefs.Save();
    }
	
}
