// Stand-in for the Unity engine: objects, components and bodies, doing the work the game's scripts ask of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// A new object with new components of the same types, whose public fields are copied from the original's
        /// (private fields keep their initial values). The clone is active, so an inactive object can serve as a
        /// prefab, and it takes part from the next frame. Returns the clone's counterpart of original.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (Component part in source.components)
            {
                Component copy = part is Transform ? clone.transform : clone.Add(part.GetType());
                foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(copy, field.GetValue(part));
            }
            return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
        }

        /// <summary>
        /// Removes the object at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => Engine.removals.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

        internal Component Add(Type type)
        {
            var part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        public void SendMessage(string methodName, object value = null) => Engine.Send(new[] { this }, methodName, value);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>
        /// The message reaches this object and its children.
        /// </summary>
        public void BroadcastMessage(string methodName, object value = null)
        {
            var tree = new List<GameObject> { gameObject };
            for (int i = 0; i < tree.Count; i++)
                tree.AddRange(Engine.objects.Where(o => o.transform.parent == tree[i].transform));
            Engine.Send(tree, methodName, value);
        }

        /// <summary>
        /// The message reaches this object and its parents.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value = null)
        {
            var chain = new List<GameObject>();
            for (Transform step = transform; step != null; step = step.parent)
                chain.Add(step.gameObject);
            Engine.Send(chain, methodName, value);
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// World position and facing; a child does not move with its parent.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = Vector3.forward;
        public Transform parent { get; set; }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 toTarget = worldPosition - position;
            if (toTarget.magnitude > 0)
                forward = toTarget.normalized;
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePosition = 1, FreezeRotation = 2
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public float drag;
        public RigidbodyConstraints constraints;

        /// <summary>
        /// A force over one fixed step: the velocity changes by force / mass × step.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force * (Engine.fixedStep / mass);

        internal void Step()
        {
            velocity = velocity * Math.Max(0, 1 - drag * Engine.fixedStep);
            if ((constraints & RigidbodyConstraints.FreezePosition) == 0)
                transform.position += velocity * Engine.fixedStep;
        }
    }

    /// <summary>
    /// A one-unit box around its object's position.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public readonly GameObject gameObject;

        internal Collision(GameObject other) => gameObject = other;
    }

    public class Canvas : Component
    {
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static event Action quitting;

        /// <summary>
        /// Scenes are not written, so loading one only records its name and says so.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("LoadLevel " + name);
        }

        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
    }
}
