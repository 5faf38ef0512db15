/*
 * Holds tunable sliding settings with their defaults; it is serializable so it can be nested in
 * another component's inspector.
 */
using System;
using UnityEngine;
[Serializable]
public class CharacterMotorSliding
{
    public bool enabled;
    public float slidingSpeed;
    public float sidewaysControl;
    public float speedControl;

    public CharacterMotorSliding()
    {
        enabled = true;
        slidingSpeed = 15;
        sidewaysControl = 1f;
        speedControl = 0.4f;
    }
}
