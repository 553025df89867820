/*
 * While silmeacik is false, any collider staying in this trigger destroys itself if tagged
 * engeller. It also destroys every road piece in yol_sonsuz.yollar and empties the list.
 */
using UnityEngine;

public class silme : MonoBehaviour {
    public yol_sonsuz EndlessRoad;
    public bool silmeacik = true;

    void OnTriggerStay(Collider obj)
    {
       if(silmeacik == false)
        {
            if (obj.gameObject.tag == "engeller")
            {
                Destroy(obj.gameObject);
            }

            foreach (GameObject yol in EndlessRoad.yollar)
            {
                Destroy(yol.gameObject);
            }

            EndlessRoad.yollar.Clear();
        }
      
    }
}
