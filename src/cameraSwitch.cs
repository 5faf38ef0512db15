/*
 * Switches between three cameras with the h, j and k keys so that exactly one is enabled at a
 * time; Start shows camera1.
 */
using System;
using UnityEngine;
[Serializable]
public class cameraSwitch : MonoBehaviour
{
    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;

    public virtual void Start()
    {
        camera1.camera.enabled = true;
        camera2.camera.enabled = false;
        camera3.camera.enabled = false;
    }

    public virtual void Update()
    {
        // The checks run in order, so if several keys go down in the same frame the later one
        // wins: k over j over h.
        if (Input.GetKeyDown("h"))
        {
            camera1.camera.enabled = false;
            camera2.camera.enabled = true;
            camera3.camera.enabled = false;
        }

        if (Input.GetKeyDown("j"))
        {
            // j returns to the default camera set in Start.
            camera1.camera.enabled = true;
            camera2.camera.enabled = false;
            camera3.camera.enabled = false;
        }

        if (Input.GetKeyDown("k"))
        {
            camera1.camera.enabled = false;
            camera2.camera.enabled = false;
            camera3.camera.enabled = true;
        }

    }

    public virtual void Main()
    {
    }
}
