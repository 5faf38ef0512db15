/*
 * Counts timeLeft down from 30 by frame time and calls Main on every frame once it drops below
 * zero.
 */
using System;
using UnityEngine;



[Serializable]
public class Timeleft : MonoBehaviour
{
    public float timeLeft;

    public Timeleft()
    {
        timeLeft = 30;
    }

    public virtual void Update()
    {
        timeLeft = timeLeft - Time.deltaTime;
        if (timeLeft < 0)
        {
            Main();
        }
    }

    public virtual void Main()
    {
    }
}
