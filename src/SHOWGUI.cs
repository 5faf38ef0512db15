/*
 * Shows a label while something is inside this trigger and, on any exit, hides it and loads the
 * scene with build index 3.
 */
using System;
using UnityEngine;
[Serializable]
public class SHOWGUI : MonoBehaviour
{
    public bool toggleGUI;

    public virtual void OnTriggerEnter(Collider other)
    {
        toggleGUI = true;

    }

    public virtual void OnTriggerExit(Collider other)
    {
        toggleGUI = false;
        // Runs on every exit from the trigger, whatever the collider is.
        Application.LoadLevel(3);
    }

    public virtual void OnGUI()
    {
        if (toggleGUI)
        {
            GUI.Label(new Rect(10, 50, 500, 200), "TEXT");
        }

    }

    public virtual void Main()
    {
    }
}
