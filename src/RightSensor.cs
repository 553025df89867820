/*
 * Counts colliders currently inside this trigger, so sagbos turns true only after the last
 * overlapping collider has left.
 */
using UnityEngine;

public class RightSensor : MonoBehaviour
{
    public bool sagbos = true;
    int icerdeki;

    void OnTriggerEnter(Collider obj)
    {
        icerdeki++;
        sagbos = false;
    }
    void OnTriggerExit(Collider other)
    {
        icerdeki--;
        sagbos = icerdeki == 0;
    }

}
