/*
 * Simulates an anti-roll bar between a left and right WheelCollider by pushing the body up on one
 * side and down on the other, in proportion to how differently the two suspensions are compressed;
 * it runs each physics step.
 */
using System;
using UnityEngine;
[Serializable]
public class Antiroll_Bar : MonoBehaviour
{
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll;

    public Antiroll_Bar()
    {
        AntiRoll = 5000;
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {
        WheelHit hit;
        float travelL;
        float travelR;
        bool groundedL;
        bool groundedR;
        float antiRollForce;
        hit = new WheelHit();
        // A wheel off the ground counts as fully extended (1) and gets no force.
        travelL = 1f;
        travelR = 1f;
        groundedL = WheelL.GetGroundHit(out hit);
        if (groundedL)
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
        groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR)
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
        // With travelL 0.2, travelR 0.6 and AntiRoll 5000, this is -2000, so the left side gets
        // +2000 along its up axis and the right side gets -2000.
        antiRollForce = (travelL - travelR) * AntiRoll;
        if (groundedL)
            rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        if (groundedR)
            rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
    }

    public virtual void Main()
    {
    }
}
