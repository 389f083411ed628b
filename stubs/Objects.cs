// Stand-in for the Unity engine's scene objects and components (Object, GameObject, Component,
// MonoBehaviour, Transform, Collider, Animator, Renderer, AudioSource): only the members the
// scripts use, plus what the host needs to build a scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (Component component in original.components.Skip(1))
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Removal is immediate here, and the reference stays non-null; Unity defers
            // destruction to the end of the frame, after which the object compares equal to null.
            if (obj is GameObject gameObject) Engine.scene.Remove(gameObject);
            else if (obj is Component component) component.gameObject.components.Remove(component);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag that is not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake and Start wait for the next Engine.Frame here, unlike Unity, which calls Awake
            // at once inside AddComponent on an active object.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method on each of this object's components, private too, with the value or
        /// with no parameter: the physics' trigger messages and the application's pause and quit.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // Messages go to inactive objects too, and a message with no receiver is silently
            // ignored; Unity sends no messages to inactive objects and by default logs an error
            // when nothing receives one.
            foreach (Component component in components.ToList()) Engine.Call(component, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        class Routine
        {
            public string name;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        readonly List<Routine> routines = new List<Routine>();
        internal bool awoken, started;

        public void StartCoroutine(string methodName)
        {
            Begin(methodName, (IEnumerator)Engine.Call(this, methodName));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Begin(null, routine);
        }

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(r => r.name == methodName);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        void Begin(string name, IEnumerator body)
        {
            Routine routine = new Routine { name = name, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        void Advance(Routine routine)
        {
            routine.frame = Engine.frame;
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Engine.time + (wait == null ? 0 : wait.seconds);
        }

        internal void StepCoroutines()
        {
            foreach (Routine routine in routines.ToList())
            {
                if (routines.Contains(routine) && routine.frame < Engine.frame && routine.resumeAt <= Engine.time + 1e-6)
                    Advance(routine);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);

        /// <summary>Turns by Euler angles in degrees, about the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioSource : Component
    {
        public bool mute;
    }
}
