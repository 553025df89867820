// Stand-ins for the Curved World asset (VacuumShaders.CurvedWorld): the renderer's controller,
// which only holds the bend values (nothing is drawn here), and the example scene's manager.
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
    public class CurvedWorld_Controller : MonoBehaviour
    {
        public float leftRightSize, upDownSize, leftRightOffset, upDownOffset;
    }
}

namespace VacuumShaders.CurvedWorld.Example
{
    public class Runner_SceneManager : MonoBehaviour
    {
        public static Runner_SceneManager get;
        public static Vector3 moveVector = Vector3.back;
        public float speed = 1;

        void Awake() { get = this; }
        public void DestroyCar(Runner_Car car) => Destroy(car.gameObject);
        public void DestroyChunk(Runner_Chunk chunk) => Destroy(chunk.gameObject);
    }
}
