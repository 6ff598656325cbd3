// Stand-in for Unity's engine (UnityEngine.Object): only what the game's scripts call, with
// Unity's null rules (a destroyed object equals null and converts to false).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object o) { return base.Equals(o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            // Destruction takes effect at once here, whereas Unity waits until after the current
            // Update loop to destroy the object.
            if (obj is GameObject go) go.DestroyNow();
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
            else obj.destroyed = true;
        }

        public static void Destroy(Object obj, float t) { Engine.DestroyLater(obj, t); }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            go.persistent = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.Objects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is T found) return found;
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // A component passed here fails this cast, whereas Unity clones the component's whole
            // GameObject and returns the copy's component.
            GameObject clone = ((GameObject)(Object)original).Clone(null);
            clone.Wake();
            return (T)(Object)clone;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = ((GameObject)original).Clone(null);
            clone.transform.position = position;
            clone.Wake();
            return clone;
        }
    }
}
