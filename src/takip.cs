/*
 * Each LateUpdate eases this transform toward the player's rotation and position. While
 * tuto.ilkGiris is 0 or mg.CARPTI2 is set, it stays one unit back on z. arkaPartical is kept 50
 * units ahead on z.
 */
using UnityEngine;

public class takip : MonoBehaviour
{   //kameranın yumuşak bir şekilde takip ettigi yer
    public menu_gecisler mg;
    public Tutorial tuto;
    public Transform player;
    public Transform arkaPartical;
    public float followSharpness = 0.1f;
    void LateUpdate()
    {
        // This is frame-rate independent: with sharpness 0.1, one second of frames closes 1 −
        // 0.9^5 ≈ 0.41 of the gap.
        float friction = 1.0f - Mathf.Pow(1.0f - followSharpness, Time.deltaTime * 5f);
        transform.rotation =
                Quaternion.Lerp(transform.rotation, player.transform.rotation, friction);

        if (tuto.ilkGiris == 0 || mg.CARPTI2)
        {
            transform.position = Vector3.Lerp(transform.position, player.transform.position + new Vector3(0, 0, -1),
            friction);
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, player.transform.position,
            friction);
        }
        arkaPartical.position = new Vector3(arkaPartical.position.x,arkaPartical.position.y,transform.position.z+50);
    }
}
