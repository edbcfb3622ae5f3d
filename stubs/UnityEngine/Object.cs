// A plain stand-in for the Unity engine, not Unity: objects, components and scripts, with
// only the members that src/ calls and the few that the host side (tests, example) needs.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Puts a live copy of a template into the scene: name + "(Clone)", the same tag, each
        // component copied with its field values.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)", original.tag);
            foreach (var component in original.components.GetRange(1, original.components.Count - 1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // The first component of type T on a live object, or null.
        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (var obj in Engine.objects)
            {
                var component = obj.GetComponent<T>();
                if (component != null) return component;
            }
            return null;
        }

        // Removes obj, with its children, at the end of the frame that is t seconds away.
        public static void Destroy(GameObject obj, float t = 0.0f)
        {
            Engine.doomed.Add((obj, Engine.clock + t));
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool live;

        // Host side: a live object of the scene; Engine.Prefab makes a template instead.
        public GameObject(string name, string tag = "Untagged") : this(name, tag, true) { }

        internal GameObject(string name, string tag, bool live)
        {
            this.name = name;
            this.tag = tag;
            this.live = live;
            transform = AddComponent<Transform>();
            if (live) Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(o => o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Collider2D : Component
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            Engine.Run(this, (System.Collections.IEnumerator)Call(methodName));
        }

        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }

        // Runs the script's method of that name, private ones too, if it has one.
        internal object Call(string method, params object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            return GetType().GetMethod(method, flags)?.Invoke(this, args);
        }
    }

    // Turns about z only, as the scripts do; a child keeps its own place when its parent moves.
    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        private float angle;

        public Quaternion rotation
        {
            get { return Quaternion.Euler(0.0f, 0.0f, angle); }
            set { angle = 0.0f; Rotate(0.0f, 0.0f, (float)(System.Math.Atan2(value.z, value.w) * 360.0 / System.Math.PI)); }
        }

        public Vector3 eulerAngles => new Vector3(0.0f, 0.0f, angle);
        public Vector3 localEulerAngles => eulerAngles;
        public Vector3 up => new Vector3(-Mathf.Sin(angle * Mathf.Deg2Rad), Mathf.Cos(angle * Mathf.Deg2Rad), 0.0f);
        public Vector3 right => new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0.0f);
        public Transform root => parent == null ? this : parent.root;

        public void Translate(float x, float y, float z)
        {
            position += right * x + up * y + new Vector3(0.0f, 0.0f, z);
        }

        public void Rotate(float x, float y, float z)
        {
            angle = ((angle + z) % 360.0f + 360.0f) % 360.0f;
        }
    }
}
