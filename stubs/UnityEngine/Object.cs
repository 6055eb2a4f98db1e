// Stand-in for the Unity engine (not Unity's code): the objects, components and behaviours the
// game's scripts use, written from their calls. SceneManagement.SceneManager runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name;

        /// <summary>Takes a GameObject out of the scene at once, with its components.</summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                SceneManager.objects.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
        }

        /// <summary>The active objects of the scene and their components, in creation order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            SceneManager.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        /// <summary>Shown, and so is its parent, if it has one.</summary>
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>An active object with that tag, else null.</summary>
        public static GameObject FindWithTag(string tag) =>
            SceneManager.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>Calls the method of that name, private or public, on each behaviour here.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                behaviour.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Vector3 angles;

        /// <summary>Only for being shown with it: no parent here moves, so positions are the world's.</summary>
        public Transform parent { get; set; }

        public Vector3 position { get; set; }

        /// <summary>Degrees, each kept within 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        /// <summary>No parent here turns, so local and world angles are the same.</summary>
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

        /// <summary>Adds to the angles, which is exact for the one-axis turns the scripts make.</summary>
        public void Rotate(Vector3 eulers) => eulerAngles = angles + eulers;

        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        /// <summary>Turns about a vertical axis through point, the only axis the scripts use.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            float radians = angle * (float)Math.PI / 180, cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            var offset = position - point;
            position = point + new Vector3(offset.x * cos + offset.z * sin, offset.y, offset.z * cos - offset.x * sin);
            Rotate(0, angle, 0);
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>A coroutine waiting, or an Invoke pending, until scaled time reaches at.</summary>
        internal sealed class Timer
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public float at;
        }

        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;

        public void StartCoroutine(string methodName) => Resume((IEnumerator)Call(methodName));

        public void Invoke(string methodName, float time) =>
            timers.Add(new Timer { owner = this, method = methodName, at = Time.time + time });

        public static void print(object message) => Application.Log(message);

        /// <summary>Calls a method by name, as the engine does, if this behaviour has it.</summary>
        internal object Call(string methodName, object value = null)
        {
            var key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return null;
            return method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                timers.Add(new Timer { owner = this, routine = routine, at = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
        }

        /// <summary>Resumes the coroutines and fires the Invokes whose time has come.</summary>
        internal static void RunTimers()
        {
            foreach (var timer in timers.ToArray())
            {
                if (Time.time < timer.at || !timers.Remove(timer) || timer.owner.destroyed) continue;
                if (timer.routine != null) timer.owner.Resume(timer.routine);
                else timer.owner.Call(timer.method);
            }
        }
    }

    public class Collider : Component { }

    /// <summary>A contact with another object, as OnCollisionStay and OnCollisionExit receive it.</summary>
    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>The active camera tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour { }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class Material
    {
        public Color color { get; set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public sealed class SerializeField : Attribute { }
}
