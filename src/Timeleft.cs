using System;
using UnityEngine;



[Serializable]
public class Timeleft : MonoBehaviour
{
    public int timeLeft;

    public Timeleft()
    {
        timeLeft = 30;
    }

    public virtual void Update()
    {
        // The cast drops the fraction, so 30 minus a 0.016 s frame gives 29.
        timeLeft = (int)(timeLeft - Time.deltaTime);
        if ((timeLeft < 0))
        {
            Main();
        }
    }

    public virtual void Main()
    {
    }
}
