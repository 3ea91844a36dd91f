// A plain stand-in for the Unity engine: only the members that src/, the start and the tests call.
// Engine.Frame is the stand-in's own call that runs one frame; it is not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        static bool alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public static bool operator ==(Object a, Object b) => alive(a) || alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);

        public override string ToString() => name;

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.position = original.transform.position;
            // Copies only this object's own components, unlike Unity's Instantiate, which also
            // clones every child object.
            foreach (var c in original.components)
            {
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (var b in copy.components.OfType<MonoBehaviour>())
            {
                b.call("Awake");
            }
            return copy;
        }

        public static void Destroy(Object o)
        {
            // Destroys at once, whereas Unity delays destruction until after the current frame's
            // update loop.
            o.destroyed = true;
            if (o is GameObject g)
            {
                g.activeSelf = false;
                g.components.ForEach(c => c.destroyed = true);
                GameObject.scene.Remove(g);
            }
        }
    }

    public class GameObject : Object
    {
        // Every object of the open scene, in the order they were made.
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable.
            activeSelf = value;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            (c as MonoBehaviour)?.call("Awake");
            return c;
        }

        public void SendMessage(string method)
        {
            // A method that no behaviour has is skipped silently, whereas Unity's SendMessage by
            // default logs an error when nothing receives it.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                b.call(method);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        Transform parent;
        List<Transform> children = new List<Transform>();

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Position stays a world value here: moving a parent does not move its children, unlike
        /// Unity.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal object call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        public void StartCoroutine(IEnumerator routine)
        {
            var c = new Engine.Coroutine { owner = this };
            c.Push(routine);
            if (c.step())
            {
                Engine.running.Add(c);
            }
        }
    }

    public static class Engine
    {
        internal class Coroutine : Stack<IEnumerator>
        {
            public MonoBehaviour owner;

            // Runs to the next yield; a yielded IEnumerator runs nested first. False when done.
            public bool step()
            {
                while (Count > 0)
                {
                    if (!Peek().MoveNext())
                    {
                        Pop();
                    }
                    else if (Peek().Current is IEnumerator nested)
                    {
                        Push(nested);
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        internal static List<Coroutine> running = new List<Coroutine>();

        // One frame: Start for behaviours newly active, then LateUpdate, then one step of each coroutine.
        public static void Frame()
        {
            var stepping = running.ToArray();
            foreach (var b in behaviours())
            {
                if (b.started || !b.gameObject.activeSelf) continue;
                b.started = true;
                if (b.call("Start") is IEnumerator routine)
                {
                    b.StartCoroutine(routine);
                }
            }
            foreach (var b in behaviours())
            {
                if (b.started && b.gameObject.activeSelf) b.call("LateUpdate");
            }
            foreach (var c in stepping)
            {
                if (c.owner == null || !c.step()) running.Remove(c);
            }
        }

        static List<MonoBehaviour> behaviours() => GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// Max is never returned here, while Unity's float Range includes it.
        /// </summary>
        public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quit;

        public static void Quit()
        {
            // Only records the call; Unity ends the running player.
            quit = true;
            Debug.Log("Quit");
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int loaded = -1;

        // Unloads the open scene, destroying every object in it; the caller then builds scene index.
        public static void LoadScene(int index)
        {
            GameObject.scene.ToList().ForEach(Object.Destroy);
            loaded = index;
            Debug.Log("Loaded scene " + index);
        }
    }
}
