// Stand-in for the Unity engine: objects, components and scripts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);

        /// <summary>
        /// Only a GameObject is accepted, here and in Destroy; a component argument fails the cast,
        /// while Unity takes a component too, destroying just it or keeping its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => Engine.Keep((GameObject)target);
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        readonly List<Component> components = new();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        /// <summary>Scripts get Awake and Start at the beginning of the next frame.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour script) Engine.pending.Add(script);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name);

        /// <summary>
        /// A tag nobody defined gives an empty array here, unlike Unity, which throws; any string
        /// works as a tag in this stub.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Objects.Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs to the first yield at once; ends with its object.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>Degrees; applied about z, then x, then y.</summary>
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers) => eulerAngles += eulers;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            float Rad(float degrees) => degrees * (float)System.Math.PI / 180;
            var v = translation;
            float z = Rad(eulerAngles.z), x = Rad(eulerAngles.x), y = Rad(eulerAngles.y);
            v = new Vector3(v.x * Cos(z) - v.y * Sin(z), v.x * Sin(z) + v.y * Cos(z), v.z);
            v = new Vector3(v.x, v.y * Cos(x) - v.z * Sin(x), v.y * Sin(x) + v.z * Cos(x));
            v = new Vector3(v.x * Cos(y) + v.z * Sin(y), v.y, -v.x * Sin(y) + v.z * Cos(y));
            position += v;
        }

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            double flat = System.Math.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3(Deg(System.Math.Atan2(-d.y, flat)), Deg(System.Math.Atan2(d.x, d.z)), 0);
        }

        static float Sin(float a) => (float)System.Math.Sin(a);
        static float Cos(float a) => (float)System.Math.Cos(a);
        static float Deg(double radians) => (float)(radians * 180 / System.Math.PI);
    }
}
