/*
 * Counts pickups: each trigger contact with an object tagged "Coin" raises the count, rebuilds the
 * on-screen text and destroys the coin, and OnGUI draws that text every GUI pass.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class BusStopCounter : MonoBehaviour
{
    public int BusStopsFound;
    public string BusStopsFoundText;
    public GUISkin mySkin;

    public BusStopCounter()
    {
        // Set here so the label reads correctly before any coin is collected.
        BusStopsFoundText = "BusStopsFound: 0";
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter() was called");
        if (other.tag == "Coin")
        {
            Debug.Log("Other object is a coin");
            BusStopsFound++;
            // The text is only rebuilt here, so it always matches the count after the latest
            // pickup.
            BusStopsFoundText = RuntimeServices.op_Addition("BusStopsFound: ", BusStopsFound);
            Debug.Log(RuntimeServices.op_Addition("Score is now ", BusStopsFound));
            // Destroying the coin keeps it from being counted again.
            UnityEngine.Object.Destroy(other.gameObject);
        }

    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.Label(new Rect(10, 10, 500, 200), BusStopsFoundText);
    }

    public virtual void Main()
    {
    }
}
