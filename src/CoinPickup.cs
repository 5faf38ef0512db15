/*
 * When a collider tagged Player enters its trigger, spawns coinEffect at the coin's position and
 * rotation, removes that effect after 3 seconds, and destroys the coin.
 */
using System;
using UnityEngine;



[Serializable]
public class CoinPickup : MonoBehaviour
{
    public Transform coinEffect;

    public virtual void OnTriggerEnter(Collider info)
    {
        if (info.tag == "Player")
        {
            Debug.Log("Add coin counter here!");
            var instance = (Transform)Instantiate(coinEffect, transform.position, transform.rotation);
            Destroy(instance.gameObject, 3f);
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
