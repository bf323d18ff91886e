// Stand-in for Unity's engine objects (UnityEngine), written from this library's calls; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Destroying a GameObject cancels the token handed out by GetCancellationTokenOnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) gameObject.DestroyCancellation.Cancel();
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => Activator.CreateInstance<T>();
    }

    public class Texture2D : Object
    {
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        internal readonly CancellationTokenSource DestroyCancellation = new CancellationTokenSource();

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Makes the component, attaches it and sends it Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            _components.Add(component);
            Invoke(component, "Awake", Array.Empty<object>());
            return component;
        }

        /// <summary>
        /// Calls the named method on every component that has it; a method that returns an
        /// IEnumerator runs as a coroutine until it ends.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in _components.ToArray())
            {
                if (Invoke(component, methodName, new[] { value }) is IEnumerator routine)
                {
                    PlayerLoop.RunCoroutine(routine).GetAwaiter().GetResult();
                }
            }
        }

        private static object Invoke(Component component, string methodName, object[] arguments)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(component, arguments);
        }
    }
}
