/*
 * Scrolls a road chunk each frame by the scene manager's shared moveVector and speed. It hands the
 * chunk back to the manager once z passes -100.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld.Example
{
    [AddComponentMenu("")]
    public class Runner_Chunk : MonoBehaviour
    {
        void Update()
        {
            transform.Translate(Runner_SceneManager.moveVector * Runner_SceneManager.get.speed * Time.deltaTime);
        }

        void FixedUpdate()
        {
            if (transform.position.z < -100)
            {
                Runner_SceneManager.get.DestroyChunk(this);
            }
        }
    }
}
