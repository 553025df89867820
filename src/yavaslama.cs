/*
 * Reacts to a collider tagged arka by always setting yavasla. On a coin flip it may also pick a
 * free lane from the two sensors and set sagagec or solagec, which trafik_sistemi steers by.
 */
using UnityEngine;

public class yavaslama : MonoBehaviour {


    public trafik_sistemi TrafficSystem;
    public RightSensor RightSensor;
    public LeftSensor LeftSensor;
    public bool sagagec;
    public bool solagec;
    public bool yavasla = false;
    public float SlowdownRate = 2f;
    public int sayi = 1;
    public int sayi2 = 1;

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "arka")
        {
            yavasla = true;
            // The int overload of Random.Range excludes its maximum, so this returns 1 or 2,
            // giving an even chance.
            sayi = UnityEngine.Random.Range(1, 3);


            if (sayi == 1)
            {
                yavasla = true;
            }
            else
            {
                // With both sensors occupied no lane change is possible, so only the slow-down
                // applies.
                if (RightSensor.sagbos == false && LeftSensor.solbos == false)
                {
                    yavasla = true;
                }
                else
                {
                    // A second flip chooses which side is tried first. The other side is the
                    // fallback when the preferred one is occupied.
                    sayi2 = UnityEngine.Random.Range(1, 3);
                    if (sayi2 == 1)
                    {
                        if (RightSensor.sagbos == true)
                        {
                            // Resetting the reference angle makes trafik_sistemi's ±45° limit
                            // count from where this turn starts.
                            TrafficSystem.ilkderece = TrafficSystem.araba.transform.eulerAngles.z;
                            sagagec = true;
                        }
                        else if (LeftSensor.solbos == true)
                        {
                            TrafficSystem.ilkderece = TrafficSystem.araba.transform.eulerAngles.z;
                            solagec = true;
                        }
                    }
                    else
                    {
                        if (LeftSensor.solbos == true)
                        {
                            TrafficSystem.ilkderece = TrafficSystem.araba.transform.eulerAngles.z;
                            solagec = true;
                        }
                        else if (RightSensor.sagbos == true)
                        {
                            TrafficSystem.ilkderece = TrafficSystem.araba.transform.eulerAngles.z;
                            sagagec = true;
                        }
                    }
                }

            }

        }
    }
}
