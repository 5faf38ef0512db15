/*
 * Spawns a copy of SoundFile at this trigger's position and rotation each time any collider
 * enters.
 */
using System;
using UnityEngine;



[Serializable]
public class soundtrigger : MonoBehaviour
{
    public GameObject SoundFile;

    public virtual void OnTriggerEnter()
    {
        Instantiate(SoundFile, transform.position, transform.rotation);

    }

    public virtual void Main()
    {
    }
}
