// Stand-in for the Unity engine: the host's side. It holds the scene, runs frames in Unity's order with a plain
// physics step, and delivers messages by name. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float fixedStep = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> removals = new HashSet<GameObject>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// One frame with these keys held: Start for new behaviours, FixedUpdate, a physics step, Update, then
        /// the removals. Objects made during the frame take part from the next one.
        /// </summary>
        public static void Frame(params KeyCode[] held)
        {
            Time.deltaTime = fixedStep;
            Input.Hold(held);
            List<GameObject> scene = objects.ToList();
            foreach (MonoBehaviour behaviour in Behaviours(scene).Where(started.Add))
                Call(behaviour, "Start", null);
            foreach (MonoBehaviour behaviour in Behaviours(scene))
                Call(behaviour, "FixedUpdate", null);
            Physics(scene.Where(o => o.activeInHierarchy).ToList());
            foreach (MonoBehaviour behaviour in Behaviours(scene))
                Call(behaviour, "Update", null);
            objects.RemoveAll(removals.Contains);
            removals.Clear();
        }

        /// <summary>
        /// Empties the scene and the input, for a fresh start.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            removals.Clear();
            started.Clear();
            contacts.Clear();
            Input.held.Clear();
            Input.before.Clear();
            Application.loadedLevelName = null;
        }

        static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> scene)
            => scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());

        /// <summary>
        /// Bodies move by their velocity, then each pair of overlapping colliders, one of them with a body, hears
        /// of its contact: triggers when either is one, else collisions. Bodies are not pushed apart.
        /// </summary>
        static void Physics(List<GameObject> scene)
        {
            foreach (Rigidbody body in scene.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
                body.Step();
            List<Collider> colliders = scene.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 apart = a.transform.position - b.transform.position;
                    if ((a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
                        && Math.Abs(apart.x) < 1 && Math.Abs(apart.y) < 1 && Math.Abs(apart.z) < 1)
                        now.Add((a, b));
                }
            foreach ((Collider a, Collider b) in contacts.Union(now).ToList())
            {
                if (!contacts.Contains((a, b)))
                    Contact(a, b, "Enter");
                Contact(a, b, now.Contains((a, b)) ? "Stay" : "Exit");
            }
            contacts = now;
        }

        static void Contact(Collider a, Collider b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            foreach ((Collider self, Collider other) in new[] { (a, b), (b, a) })
                foreach (Component part in self.gameObject.components.ToList())
                    Call(part, (trigger ? "OnTrigger" : "OnCollision") + phase, trigger ? other : new Collision(other.gameObject));
        }

        /// <summary>
        /// Calls each method of that name, of any access, on every component of these objects, passing the value
        /// where the method takes one; says so on standard error when none receives it.
        /// </summary>
        internal static void Send(IEnumerable<GameObject> targets, string name, object value)
        {
            bool received = false;
            foreach (GameObject target in targets.ToList())
                foreach (Component part in target.components.ToList())
                    received |= Call(part, name, value);
            if (!received)
                Console.Error.WriteLine("SendMessage " + name + " has no receiver!");
        }

        static bool Call(Component part, string name, object value)
        {
            MethodInfo method = part.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
            method.Invoke(part, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            return true;
        }
    }
}
