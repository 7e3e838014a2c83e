/*
 * On waking it frees unused assets, forces garbage collection and loads scene 0, while OnGUI draws
 * a centred orange wait label.
 */
using UnityEngine;
using System;


/// <summary>
/// Re load.
/// </summary>
public class SDKReLoad : MonoBehaviour 
{
    void Awake()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
        Application.LoadLevel(0);
    }

    void OnGUI()
    {
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.UpperCenter;
        style.fontSize = 30;
        style.richText = true;
        GUI.Label(new Rect(0, Screen.height / 2 + 150, Screen.width, 50),
            "<color=#ffa500ff>请稍候...</color>", style);
    }
}
