using UnityEngine;

public class RightSensor : MonoBehaviour
{
    public bool sagbos = true;

    /// <summary>
    /// sagbos tells yavaslama whether the right lane is free.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {
        sagbos = false;
    }
    void OnTriggerExit(Collider other)
    {
        sagbos = true;
    }

}
