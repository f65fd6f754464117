// A plain stand-in for the Unity engine, which can't run here and which no registry serves. It
// holds only the types and members that the scripts in src/ use, and the engine's lifecycle that
// runs them: Awake as a component is added, Start once before its first Update, Update every
// frame. Members marked "the stand-in's own" are not the engine's API: the console host in
// example/ uses them to do the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// False for null and for a destroyed object, as the engine's objects test.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        /// <summary>
        /// Keeps the object alive through the scene loads that follow.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static void DestroyImmediate(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            gameObject.components.ForEach(component => component.destroyed = true);
            GameObject.live.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        internal bool kept;

        /// <summary>
        /// Makes the object in the running scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        /// <summary>
        /// The stand-in's own: the live objects, in the order they were made.
        /// </summary>
        public static IReadOnlyList<GameObject> Live
        {
            get { return live; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return live.FirstOrDefault(obj => obj.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Calls the script's own method of that name, which it may keep private, as the engine
        /// does.
        /// </summary>
        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                Type.EmptyTypes)?.Invoke(this, null);
        }
    }

    public enum KeyCode
    {
        Space,
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// The stand-in's own: the key released in this frame; the frame clears it as it ends.
        /// </summary>
        public static KeyCode? Released { get; set; }

        public static bool GetKeyUp(KeyCode key)
        {
            return Released == key;
        }
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
