// A plain stand-in for the engine's objects and components, not the engine: only what the scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // Removed when the game time reaches t seconds from now, at the end of that frame.
        public static void Destroy(Object obj, float t = 0f)
        {
            // Destroying a component only marks it: it stays on its object and still gets Start
            // and Update here, unlike Unity, which removes it.
            Host.destroys.Add((obj, Host.time + t));
        }

        // Clones the object with its components. A field that points at the original or one of its
        // components points at the clone's own.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The clone is always active, unlike Unity, where cloning an inactive object gives an
            // inactive clone. MemberwiseClone also leaves arrays and lists shared with the
            // original.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            var map = new Dictionary<object, object> { [original] = copy };
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
                map[component] = clone;
                copy.components.Add(clone);
            }
            foreach (var clone in copy.components)
            {
                for (var type = clone.GetType(); type != null; type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(clone) is object value && map.TryGetValue(value, out var own))
                        {
                            field.SetValue(clone, own);
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        static bool Dead(Object o)
        {
            return (object)o == null || o.destroyed || o is Component c && c.gameObject.destroyed;
        }

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public sealed class GameObject : Object
    {
        bool active = true;
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        // A new object joins the current scene.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public bool activeInHierarchy => active;

        public void SetActive(bool value)
        {
            // Only the flag changes: OnEnable and OnDisable are not called here, unlike Unity.
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here, unlike Unity; Start waits for the next Host.Run frame.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method, private or not, on each of the object's behaviours that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                Host.Call(behaviour, methodName, value);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Any tag string is accepted here, unlike Unity, which throws for a tag that is not
            // defined.
            return Host.objects.Where(g => g.active && g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Euler(0, 0, 0);
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Moves in the object's own axes, turned by its rotation.
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    // A box of the object's localScale around its position.
    public class Collider2D : Behaviour
    {
    }
}
