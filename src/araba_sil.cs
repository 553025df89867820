/*
 * Destroys any object tagged engeller or altin that enters this object's trigger.
 */
using UnityEngine;

public class araba_sil : MonoBehaviour
{
    public yol_sonsuz ys;
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "engeller" || obj.gameObject.tag == "altin")
        {
            Destroy(obj.gameObject);
        }
    }
}
