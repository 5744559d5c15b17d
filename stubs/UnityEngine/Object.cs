// Stand-in for the Unity engine: objects, their components and the scripts' base class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes a GameObject at once and ignores anything else, where Unity also destroys
        /// components and does so after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) {
            var gameObject = obj as GameObject;
            if (gameObject != null && Host.scene.Remove(gameObject))
            {
                gameObject.activeSelf = false;
                Console.WriteLine(gameObject.name + " destroyed");
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        public Transform transform;

        List<Component> components = new List<Component>();

        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.scene.Add(this);
        }
        public void SetActive(bool value) {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            var text = GetComponent<UI.Text>();
            Console.WriteLine(name + (value ? " shown" : " hidden") + (value && text != null ? ": " + text.text : ""));
        }
        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }
        public T[] GetComponents<T>() {
            return components.OfType<T>().ToArray();
        }
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public static GameObject Find(string name) {
            return Host.scene.Find(o => o.name == name && o.activeSelf);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool begun;

        public void StartCoroutine(string methodName) {
            Send(methodName, null);
        }
        internal void Send(string message, object argument) {
            // GetMethod finds public methods only, while Unity also sends messages to private
            // ones.
            var method = GetType().GetMethod(message);
            if (method == null)
            {
                return;
            }
            var routine = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { argument }) as IEnumerator;
            if (routine != null)
            {
                Host.Resume(this, routine);
            }
        }
    }

    public class Transform : Component
    {
        public Quaternion localRotation = Quaternion.identity;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) {
            Console.WriteLine(gameObject.name + " plays " + clip.name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class Collider : Component
    {
    }
}
