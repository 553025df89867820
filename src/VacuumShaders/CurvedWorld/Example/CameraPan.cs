/*
 * Pans the camera on the XZ plane from the Horizontal and Vertical axes, scaled by moveSpeed and
 * frame time, then clamps x and z to ±35.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld.Example
{
    [AddComponentMenu("")]
    public class CameraPan : MonoBehaviour
    {
        public float moveSpeed = 1;

        private void Update()
        {
            Vector3 newPos = transform.position + new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * moveSpeed * Time.deltaTime;
            newPos.x = Mathf.Clamp(newPos.x, -35, 35);
            newPos.z = Mathf.Clamp(newPos.z, -35, 35);
            transform.position = newPos;
        }
    }
}
