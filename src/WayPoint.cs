/*
 * Links waypoints into a chain through next. The one marked isStart becomes the shared static
 * start, and CalculateTargetPosition keeps returning this point until the caller is within 6
 * units, then returns the next point.
 */
using System;
using UnityEngine;
[Serializable]
public class WayPoint : MonoBehaviour
{
    /// <summary>
    /// Shared by all waypoints. If several are marked isStart, whichever runs Awake last wins.
    /// </summary>
    [NonSerialized]
    public static WayPoint start;
    public WayPoint next;
    public bool isStart;

    public virtual Vector3 CalculateTargetPosition(Vector3 position)
    {
        // A caller 10 units away is sent here, while one 4 units away is sent on to next.
        return Vector3.Distance(transform.position, position) >= 6 ?
            transform.position : next.transform.position;
    }

    public virtual void Awake()
    {
        if (!(next))
        {
            Debug.Log("This waypoint is not connected,you need to set the next waypoint!", this);
        }

        if (isStart)
        {
            start = this;
        }

    }

    /// <summary>
    /// Editor-only drawing: a translucent 5-unit cube at each point and a green line to next.
    /// </summary>
    public virtual void OnDrawGizmos()
    {
        Gizmos.color = new Color(1, 0, 0, 0.3f);
        Gizmos.DrawCube(transform.position, new Vector3(5, 5, 5));
        if (next)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawLine(transform.position, next.transform.position);
        }

    }

    public virtual void Main()
    {
    }
}
