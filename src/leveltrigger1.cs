/*
 * Loads scene index 3 whenever any collider, of any tag, enters this trigger.
 */
using System;
using UnityEngine;



[Serializable]
public class leveltrigger1 : MonoBehaviour
{
    public virtual void OnTriggerEnter()
    {
        Application.LoadLevel(3);
    }

    public virtual void Main()
    {
    }
}
