/*
 * Destroys its game object timeOut seconds (1 by default) after Awake, optionally detaching its
 * children first so they are not destroyed with it.
 */
using System;
using UnityEngine;



[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut;

    public bool detachChildren;

    public TimedObjectDestructor()
    {
        timeOut = 1f;
    }

    public virtual void Awake()
    {
        // The delay is read once here, so changing timeOut after Awake does not reschedule.
        Invoke("DestroyNow", timeOut);
    }

    public virtual void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }

        DestroyObject(gameObject);
    }

    public virtual void Main()
    {
    }
}
