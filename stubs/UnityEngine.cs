// Plain stand-in for the Unity engine, which does not run here and is not rebuilt: only what the
// game's scripts call, plus what a host needs to build a scene and run the clock.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
    }

    public class Transform : Component { }

    public class MonoBehaviour : Component
    {
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        public static void print(object message) { Console.WriteLine(message); }

        // Runs the routine to its first yield at once; Time.Frame resumes it.
        public void StartCoroutine(IEnumerator routine) { Run(routine); }

        internal static void Run(IEnumerator routine) {
            if (routine.MoveNext())
                coroutines.Add(routine);
        }
    }

    public class GameObject
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject() {
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static implicit operator bool(GameObject gameObject) { return gameObject is object; }

        // The newest object with the tag, so that a scene built again is found instead of the old one.
        public static GameObject FindGameObjectWithTag(string tag) { return scene.FindLast(o => o.tag == tag); }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        public void SendMessage(string methodName) {
            foreach (var component in components.ToArray())
                component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float until;

        public WaitForSeconds(float seconds) { until = Time.time + seconds; }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }

        // Moves the clock one frame on and resumes the coroutines whose WaitForSeconds is over.
        public static void Frame(float seconds) {
            deltaTime = seconds;
            time += seconds;
            foreach (var routine in MonoBehaviour.coroutines.ToArray()) {
                var wait = routine.Current as WaitForSeconds;
                if (wait != null && wait.until > time)
                    continue;
                MonoBehaviour.coroutines.Remove(routine);
                MonoBehaviour.Run(routine);
            }
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
    }
}
