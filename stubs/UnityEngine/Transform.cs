// Stand-in for Unity's engine (UnityEngine.Transform): position, scale and rotation with a parent,
// where a child's position is its parent's plus its own.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Vector3 position
        {
            // The world position here simply adds the parent's position, whereas Unity also
            // applies the parent's rotation and scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 keep = position;
                SetParentLocal(value);
                position = keep;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        internal void SetParentLocal(Transform value)
        {
            Detach();
            parentTransform = value;
            if (value != null) value.children.Add(this);
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }
    }
}
