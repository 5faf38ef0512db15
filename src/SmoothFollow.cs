using System;
using UnityEngine;



[Serializable]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;

    public float distance;

    public float height;

    public float heightDamping;

    public float rotationDamping;

    public SmoothFollow()
    {
        distance = 10f;
        height = 5f;
        heightDamping = 2f;
        rotationDamping = 3f;
    }

    /// <summary>
    /// LateUpdate runs after the target has moved this frame, so the camera follows its newest
    /// position.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (!target)
        {
            return;
        }

        // Only yaw is followed; the target's pitch and roll are ignored.
        var wantedRotationAngle = target.eulerAngles.y;
        var wantedHeight = target.position.y + height;
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;
        // Damping times deltaTime is the share of the gap closed each frame: rotationDamping 3 at
        // 60 fps closes 5%.
        var dt = Time.deltaTime;
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * dt);
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * dt);
        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        var position = target.position;
        // With distance 10 and yaw 0 the camera sits 10 units toward -z from the target.
        position -= currentRotation * Vector3.forward * distance;
        // The offset is flat because the rotation has yaw only, so y comes only from the damped
        // height.
        position.y = currentHeight;
        transform.position = position;
        // Always look at the target
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }
}
