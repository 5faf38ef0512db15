/*
 * Counts myTimer down by frame time, stopping at zero, and shows it on screen using mySkin.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;



[Serializable]
public class timer1 : MonoBehaviour
{
    public float myTimer;

    public GUISkin mySkin;

    public virtual void Update()
    {
        if (!(myTimer <= 0))
        {
            myTimer -= Time.deltaTime;
        }

        // This is also true when myTimer starts at zero or below, and it holds on every later
        // frame, so LoadLevel(6) is called on each Update once the time runs out.
        if (!(myTimer > 0))
        {
            Debug.Log("GAME OVER");
            Application.LoadLevel(6);
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.Label(new Rect(70f, 70f, 900f, 500f), RuntimeServices.op_Addition("Time Left: ", myTimer));
    }

    public virtual void Main()
    {
    }
}
