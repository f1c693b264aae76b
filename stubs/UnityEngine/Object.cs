// Stand-in for the Unity engine: not Unity's code. The object model the scripts use: objects, their
// components, scripts and transforms.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>A live copy named "name(Clone)": its components' fields copied, and references to the
        /// original object or its own components pointed at the copy's. Awake runs before it returns.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [source] = copy };
            foreach (var component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.started = false;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var clone in copy.components)
                for (var type = clone.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(clone) is object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(clone, mapped);
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.parent = null;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Awake(copy);
            return (T)(Object)copy;
        }

        /// <summary>Removes the object at the end of the frame once t seconds have passed; the earliest wins.</summary>
        public static void Destroy(Object obj, float t = 0f) => Host.Destroy((GameObject)obj, t);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; internal set; }

        /// <summary>A new object, live in the scene being built.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.live.Add(this);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first live object of the loaded scene with that name, or null.</summary>
        public static GameObject Find(string name) => Host.live.FirstOrDefault(go => go.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls this script's method of that name (any access) after time seconds.</summary>
        public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);

        public static void print(object message) => System.Console.WriteLine(message);
    }

    public enum Space { World }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);
        /// <summary>A child's position follows its parent's.</summary>
        public Transform parent { get; set; }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation.Rotate(translation);

        /// <summary>Moves along the world's axes.</summary>
        public void Translate(Vector3 translation, Space relativeTo) => position += translation;
    }
}
