// Stand-in for the Unity engine, not Unity itself: the objects and components that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            copy.transform.position = position;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                Engine.Remove(gameObject);
            }
        }

        public static T FindObjectOfType<T>() where T : Object => Engine.Components<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        internal bool IsUnder(Transform other) => this == other || parent != null && parent.IsUnder(other);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    }

    public class Camera : Behaviour
    {
        const float width = 1280, height = 720, halfHeight = 5;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var centre = transform.position;
            return new Vector3(centre.x + (position.x / width - 0.5f) * 2 * halfHeight * width / height,
                centre.y + (position.y / height - 0.5f) * 2 * halfHeight, centre.z);
        }
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("sound: " + gameObject.name);
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
    }

    public static class Physics2D
    {
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var box in Engine.Boxes())
            {
                var centre = box.transform.position;
                float dx = Math.Max(Math.Abs(point.x - centre.x) - box.size.x / 2, 0);
                float dy = Math.Max(Math.Abs(point.y - centre.y) - box.size.y / 2, 0);
                if ((layerMask & 1 << box.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius)
                {
                    return box;
                }
            }
            return null;
        }
    }
}
