/*
 * Draws a single button inside a positioned GUI group that opens a fixed web address when clicked.
 */
using System;
using UnityEngine;
[Serializable]
public class SimpleLevelSelect : MonoBehaviour
{
    public Texture2D boxbg;
    public string SceneOne;
    public string SceneOneName;
    public GUISkin mySkin;

    public SimpleLevelSelect()
    {
        SceneOneName = "Please Rate Game";
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        // The button's rectangle is relative to this group, so on an 800x600 screen the group
        // starts at (-10, 250) and the button at (90, 350).
        GUI.BeginGroup(new Rect(Screen.width / 20 - 50, Screen.height / 2 - 50, Screen.width, Screen.height));
        if (GUI.Button(new Rect(100, 100, 100, 100), SceneOneName))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.Driving3DSimulator2");
        }

        // This must pair with the BeginGroup call, or later GUI calls would stay offset.
        GUI.EndGroup();
    }

    public virtual void Main()
    {
    }
}
