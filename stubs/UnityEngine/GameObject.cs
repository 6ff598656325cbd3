// Stand-in for Unity's engine (UnityEngine.GameObject): a named object holding its components,
// with Unity's activation, lookup, messaging and Awake rules.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Register(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            Wake();
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Objects())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Objects())
                if (go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Add(typeof(T));
        }

        Component Add(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(need.type.IsInstanceOfType)) Add(need.type);
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Wake();
            return c;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && b) Engine.Call(b, methodName, value);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        internal void RemoveComponent(Component c)
        {
            components.Remove(c);
            c.destroyed = true;
        }

        // Awake for the behaviours that have not woken, once the object is active.
        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && !b.awoken && b)
                {
                    b.awoken = true;
                    Engine.Call(b, "Awake", null);
                }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
        }

        internal void DestroyNow()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) Destroy(child.gameObject);
            transform.Detach();
            Engine.Unregister(this);
        }

        // Copies this object with its components' field values and its children.
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.tag = tag;
            copy.active = active;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            copy.transform.SetParentLocal(parent);
            foreach (Component c in components)
                if (!(c is Transform)) copy.Attach(c.Copy());
            foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }
}
