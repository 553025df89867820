// Stand-in for Unity's built-in components and physics (Collider, BoxCollider, Physics.Raycast,
// Animator, AudioSource, ParticleSystem, TextMesh, Material, Rigidbody, NavMeshAgent, UI.Text,
// UI.Image, UnityEvent). Most only keep the state that the host prints.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal int id;
    }

    // The box's centre turns with the object; its size stays axis-aligned.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        internal Vector3 Center() => transform.position + transform.rotation * center;
        internal Vector3 Min() => Center() - size * 0.5f;
        internal Vector3 Max() => Center() + size * 0.5f;
        internal bool Holds(Vector3 p) { Vector3 a = Min(), b = Max(); return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z; }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        // The layer collision matrix of the physics settings: boxes on these two layers never touch.
        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((layer1, layer2));
            ignored.Add((layer2, layer1));
        }

        // The nearest box on a layer in the mask along the ray, skipping boxes that hold the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = maxDistance;
            foreach (var c in Engine.colliders)
            {
                if (!(c is BoxCollider b) || b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy || (layerMask & (1 << b.gameObject.layer)) == 0 || b.Holds(origin)) continue;
                Vector3 lo = b.Min(), hi = b.Max();
                float near = 0, far = best;
                if (!Slab(origin.x, direction.x, lo.x, hi.x, ref near, ref far) || !Slab(origin.y, direction.y, lo.y, hi.y, ref near, ref far)
                    || !Slab(origin.z, direction.z, lo.z, hi.z, ref near, ref far)) continue;
                best = near;
                hitInfo = new RaycastHit { transform = b.transform };
            }
            return hitInfo.transform != null;
        }

        static bool Slab(float o, float d, float lo, float hi, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-6f) return o >= lo && o <= hi;
            float t1 = (lo - o) / d, t2 = (hi - o) / d;
            if (t1 > t2) (t1, t2) = (t2, t1);
            near = Math.Max(near, t1); far = Math.Min(far, t2);
            return near <= far;
        }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger;
        /// <summary>
        /// Only records the last trigger name; no state machine runs, unlike Unity's Animator,
        /// where a trigger drives transitions.
        /// </summary>
        public void SetTrigger(string name) => lastTrigger = name;
    }

    public class AudioSource : Behaviour
    {
        public int playCount;
        /// <summary>
        /// Only counts calls and plays no clip, unlike Unity's AudioSource.
        /// </summary>
        public void Play() => playCount++;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Shader : Object { }

    public class Material : Object
    {
        public Color color;
        public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public readonly HashSet<string> keywords = new HashSet<string>();
        public void SetColor(string name, Color value) => colors[name] = value;
        public void EnableKeyword(string keyword) => keywords.Add(keyword);
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Sets the position at once, where Unity applies the move during the next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Draws nothing in this stub; Unity draws the ray as a line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
}

namespace UnityEngine.AI
{
    // Walks straight toward its destination; the engine moves it each frame.
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 velocity;
        public Vector3 destination;
        public bool SetDestination(Vector3 target) { destination = target; return true; }

        internal void Move(float dt)
        {
            Vector3 gap = destination - transform.position;
            float step = speed * dt, left = gap.magnitude;
            if (left <= step) { transform.position = destination; velocity = Vector3.zero; return; }
            velocity = gap * (speed / left);
            transform.position = transform.position + velocity * dt;
        }
    }
}

// Namespaces the scripts import that hold nothing they use.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Networking { }
