/*
 * Sets hizlan when a collider tagged "on" enters. trafik_sistemi then raises its car's speed at a
 * rate based on Speed.
 */
using UnityEngine;

public class hizlanma : MonoBehaviour {
    public trafik_sistemi TrafficSystem;
    public bool hizlan = false;
    public float Speed = 2f;

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "on")
        {
            hizlan = true;
        }
    }
}
