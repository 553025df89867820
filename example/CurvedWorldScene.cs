// The Curved World example scene: a panning camera, an NPC walking about, and the runner's road
// chunks and cars scrolling toward the camera.
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.AI;
using VacuumShaders.CurvedWorld.Example;

/// <summary>
/// Builds the Curved World example in code and drives it by typed commands; Print reports the
/// camera, the NPC and its destination, and the z of every road chunk and car.
/// </summary>
public class CurvedWorldScene : Scene
{
    public GameObject camera, npc;
    public NavMeshAgent agent;
    public Runner_SceneManager manager;

    public static CurvedWorldScene Build()
    {
        Engine.Reset();
        var s = new CurvedWorldScene();
        s.camera = Obj("Camera");
        s.camera.AddComponent<CameraPan>().moveSpeed = 10;
        s.npc = Obj("NPC");
        s.agent = s.npc.AddComponent<NavMeshAgent>();
        s.npc.AddComponent<NPC>();
        s.manager = Obj("Runner_SceneManager").AddComponent<Runner_SceneManager>();
        s.manager.speed = 10;
        // Four chunks in a row, 50 apart along z: chunk1 at 0, chunk2 at 50, chunk3 at 100 and
        // chunk4 at 150.
        for (int i = 0; i < 4; i++)
        {
            var chunk = Obj("chunk" + (i + 1));
            chunk.transform.position = new Vector3(0, 0, i * 50);
            chunk.AddComponent<Runner_Chunk>();
        }
        for (int i = 0; i < 3; i++)
        {
            var car = Obj("car" + (i + 1));
            car.AddComponent<Rigidbody>();
            car.AddComponent<Runner_Car>();
        }
        return s;
    }

    /// <summary>
    /// Takes "key NAME VALUE" and sets the named input axis to the number; any other first word, or
    /// a key line of another length, goes to Scene.Command.
    /// </summary>
    public override string Command(string[] w)
    {
        if (w[0] != "key" || w.Length != 3) return base.Command(w);
        Input.axes[w[1]] = Number(w[2]);
        return null;
    }

    public override string Print()
    {
        var s = new StringBuilder();
        s.AppendLine($"time {Time.time:0.00} s");
        s.AppendLine("camera: " + camera.transform.position);
        s.AppendLine("npc: " + npc.transform.position + " going to " + agent.destination);
        s.AppendLine("chunks: " + string.Join(" ", Engine.FindAll<Runner_Chunk>().Select(c => c.gameObject.name + "@z=" + c.transform.position.z.ToString("0.0"))));
        // Each car prints as name@z=Z xSPEED, both numbers to one decimal.
        s.Append("cars: " + string.Join(" ", Engine.FindAll<Runner_Car>().Select(c => c.gameObject.name + "@z=" + c.transform.position.z.ToString("0.0") + " x" + c.speed.ToString("0.0"))));
        return s.ToString();
    }
}
