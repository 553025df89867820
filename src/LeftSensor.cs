using UnityEngine;

public class LeftSensor : MonoBehaviour
{
    public bool solbos = true;
    /// <summary>
    /// solbos tells yavaslama whether the left lane is free.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {
        solbos = false;
    }
    void OnTriggerExit(Collider other)
    {
        solbos = true;
    }

}
