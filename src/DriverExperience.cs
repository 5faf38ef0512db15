/*
 * Adds 75 experience points whenever this object's trigger touches an object tagged Coin, destroys
 * that coin, and draws the running total as a label on each GUI pass.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class DriverExperience : MonoBehaviour
{
	public int DriverXP = 0;
	public string DriverXPText = "DriverXP: 0";
	public GUISkin mySkin;

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("OnTriggerEnter() was called");
		if (other.tag == "Coin") {
			Debug.Log("Other object is a coin");
			DriverXP += 75;
			// Rebuilds the cached label here, so OnGUI only reads the string, and the label
			// changes only when a coin is collected.
			DriverXPText = RuntimeServices.op_Addition("DriverXP: ", DriverXP);
			Debug.Log(RuntimeServices.op_Addition("Score is now ", DriverXP));
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.Label(new Rect(10f, 30f, 500f, 200f), DriverXPText);
	}

	public virtual void Main()
	{
	}
}
