/*
 * Toggles a pause state with Escape. While paused, time is frozen, audio is muted, the cursor is
 * shown and OnGUI draws three buttons. Unpausing restores all three settings.
 */
using System;
using UnityEngine;
[Serializable]
public class PauseMenu : MonoBehaviour
{
    public string level01SceneName;
    public Font pauseMenuFont;
    bool pauseEnabled;
    bool showGraphicsDropDown;

    public virtual void Start()
    {
        // Time.timeScale and listener volume persist across scene loads, so Start resets them in
        // case an earlier scene left the game paused.
        pauseEnabled = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Screen.showCursor = false;
    }

    public virtual void Update()
    {
        // Update still runs when timeScale is 0, so Escape can resume the game.
        if (Input.GetKeyDown("escape"))
        {
            if (pauseEnabled)
            {
                pauseEnabled = false;
                Time.timeScale = 1;
                AudioListener.volume = 1;
                Screen.showCursor = false;
            }
            else
            {
                if (!(pauseEnabled))
                {
                    pauseEnabled = true;
                    AudioListener.volume = 0;
                    // A timeScale of 0 stops FixedUpdate physics and any movement scaled by
                    // deltaTime.
                    Time.timeScale = 0;
                    Screen.showCursor = true;
                }

            }

        }

    }

    public virtual void OnGUI()
    {
        // Sets the font on the current skin on every GUI pass before drawing.
        GUI.skin.box.font = pauseMenuFont;
        GUI.skin.button.font = pauseMenuFont;
        // The buttons exist only while paused, so they cannot be clicked during play.
        if (pauseEnabled)
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 2 - 250, 250, 60f), "Rate Game"))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.Driving3DSimulator2");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 2 - 100, 250, 60f), "More Games"))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 2 - 150, 250, 50f), "Quit Game"))
            {
                // Closes the player; this has no effect inside the editor.
                Application.Quit();
            }

        }

    }

    public virtual void Main()
    {
    }
}
