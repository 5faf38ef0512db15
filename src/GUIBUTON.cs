/*
 * Draws a single "Rate Game" button that opens a fixed web address.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIBUTON : MonoBehaviour
{
    public virtual void OnGUI()
    {
        // A 250-wide button at width/2 - 125 is centred horizontally, so on an 800-wide screen x
        // is 275.
        if (GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 2 - 250, 250, 60f), "Rate Game"))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.CarDriverParking3D");
        }

    }
}
