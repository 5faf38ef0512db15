/*
 * Tracks fares: each trigger contact with a "Coin"-tagged object adds 45, rebuilds the label and
 * destroys the coin, and OnGUI draws the label.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class Score : MonoBehaviour
{
    public int BusFares;
    public string BusFaresText;
    public GUISkin mySkin;

    public Score()
    {
        BusFaresText = "BusFares: 0";
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter() was called");
        if (other.tag == "Coin")
        {
            Debug.Log("Other object is a coin");
            // Each coin is worth 45, so two coins give 90.
            BusFares += 45;
            BusFaresText = RuntimeServices.op_Addition("BusFares: ", BusFares);
            Debug.Log(RuntimeServices.op_Addition("Score is now ", BusFares));
            // Destroying the coin keeps it from paying out twice.
            UnityEngine.Object.Destroy(other.gameObject);
        }

    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        // Placed 50 pixels from the top, not 10, so it does not overlap a label drawn at the top
        // edge.
        GUI.Label(new Rect(10, 50, 500, 200), BusFaresText);
    }

    public virtual void Main()
    {
    }
}
