/*
 * Counts colliders currently inside this trigger, so solbos turns true only after the last
 * overlapping collider has left.
 */
using UnityEngine;

public class LeftSensor : MonoBehaviour
{
    public bool solbos = true;
    int icerdeki;
    void OnTriggerEnter(Collider obj)
    {
        icerdeki++;
        solbos = false;
    }
    void OnTriggerExit(Collider other)
    {
        icerdeki--;
        solbos = icerdeki == 0;
    }

}
