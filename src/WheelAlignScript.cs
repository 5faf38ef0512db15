/*
 * Makes a visible wheel follow its WheelCollider each frame. It places the wheel on the ground or
 * at full suspension extension, turns it by steer angle and accumulated spin, and spawns
 * SlipPrefab at the contact point when sideways slip is large.
 */
using System;
using UnityEngine;
[Serializable]
public class WheelAlignScript : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    public GameObject SlipPrefab;
    public float RotationValue;

    public virtual void Update()
    {
        RaycastHit hit;
        Vector3 ColliderCenterPoint;
        hit = new RaycastHit();
        ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
        // The ray is cast down from the collider centre and reaches as far as the wheel could
        // touch the ground, which is suspension length plus radius.
        if (Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
            transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
        else
            transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
        // Applies spin about the local x axis and steering about y, both relative to the
        // collider's orientation.
        transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
        // Multiplying rpm by 6 converts revolutions per minute to degrees per second, so 100 rpm
        // over a 0.02 s frame adds 12 degrees.
        RotationValue = RotationValue + CorrespondingCollider.rpm * 6 * Time.deltaTime;
        WheelHit CorrespondingGroundHit;
        CorrespondingGroundHit = new WheelHit();
        CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);
        // The threshold is on absolute slip, so 2.0 and -2.0 both spawn and 1.2 does not. This
        // runs every frame while the slip lasts.
        if (!(Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) <= 1.5f))
        {
            if (SlipPrefab)
            {
                UnityEngine.Object.Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
            }

        }

    }

    public virtual void Main()
    {
    }
}
