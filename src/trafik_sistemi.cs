/*
 * Drives one traffic car forward along z each frame at arabahiz. Triggers from hizlanma and
 * yavaslama raise or lower that speed, and yavaslama's lane flags tilt the car about z within ±45°
 * of ilkderece. Start maps the inspector value 1 to 4 to an actual speed and cap.
 */
using UnityEngine;

public class trafik_sistemi : MonoBehaviour {
    public Transform araba;
    public float arabahiz = 1f;

    public float arabahiz1 = 2f; 
    public float arabahiz2 = 3f; 
    public float arabahiz3 = 4f; 
    public float arabahiz4 = 5f; 

    public float maxhiz;
    public float minhiz;
    public float ilkderece;
    public float derece;
    public int rndsayi;
    public int durlen = 1;
    public bool stayiCevir;
    public hizlanma Accelerator;
    public yavaslama Decelerator;
    // Use this for initialization
    void Start()
    {
        // The reference angle for the ±45° tilt limit. yavaslama resets it when a turn starts.
        ilkderece = araba.transform.eulerAngles.z;
        // Example: 2 becomes arabahiz2 (3) with maxhiz 3. Any value outside 1 to 4 is kept as-is,
        // and maxhiz keeps its inspector value.
        if (arabahiz == 1f)
        {
            arabahiz = arabahiz1;
            maxhiz = 2f;
        } else if(arabahiz == 2f)
        {
            arabahiz = arabahiz2;
            maxhiz = 3f;
        } else if (arabahiz == 3f)
        {
            arabahiz = arabahiz3;
            maxhiz = 4f;
        } else if (arabahiz == 4f)
        {
            arabahiz = arabahiz4;
            maxhiz = 5f;
        }
    }


    // Update is called once per frame
    void Update() {

        // azalt removes SlowdownRate×5 per second (rate 2 gives 10/s), and artır adds Speed×10 per
        // second (2 gives 20/s).
        if (Decelerator.yavasla == true && arabahiz >= minhiz)
        {
            Invoke("azalt", 0);
        }
        if (Accelerator.hizlan == true && arabahiz <= maxhiz)
        {
            Invoke("artır", 0);
        }
        // Uses the signed shortest angle so the value stays continuous across the 0/360 wrap.
        // Example: ilkderece 10 and an angle of 350 give -10, not 350.
        derece = ilkderece + Mathf.DeltaAngle(ilkderece, araba.transform.eulerAngles.z);
        float z = araba.transform.position.z + arabahiz * Time.deltaTime;

        araba.transform.position = new Vector3(araba.transform.position.x, araba.transform.position.y, z);

        // The clamp runs after the move, so this frame's movement may use a speed beyond the
        // limits.
        if (arabahiz > maxhiz)
        {
            arabahiz = maxhiz;
        } else if (arabahiz < minhiz)
        {
            arabahiz = minhiz;
        }
        if (Decelerator.sagagec)
        {
            // Turns at 30° per second until derece leaves the band 45° either side of ilkderece.
            if(derece >= ilkderece - 45)
            {
                araba.transform.Rotate(Vector3.back * 30 * Time.deltaTime);
            }

        } else if (Decelerator.solagec)
        {
            if(derece <= ilkderece + 45)
            {
                araba.transform.Rotate(Vector3.forward * 30 * Time.deltaTime);
            }
        }
    }

    public void artır()
    {
        arabahiz += Accelerator.Speed * 10 * Time.deltaTime;
    }
    public void azalt()
    {
        arabahiz -= (Decelerator.SlowdownRate * 5 ) * Time.deltaTime;
    }
}
