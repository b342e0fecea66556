// A stand-in for the Unity engine: the scene's objects, their components and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // A copy with its children and components, woken and started by the next frame.
        public static GameObject Instantiate(GameObject original) => original.Copy(original.name + "(Clone)", null);

        // The object and its children leave the scene.
        public static void Destroy(Object obj)
        {
            // Removal here is immediate and accepts only a GameObject. Unity waits until the end
            // of the frame and can also destroy a single component.
            var gameObject = (GameObject)obj;
            foreach (Transform child in gameObject.transform.children.ToList())
            {
                Destroy(child.gameObject);
            }
            gameObject.transform.parent = null;
            Engine.objects.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Any string is accepted here, whereas Unity throws when a tag not defined in the project
        /// is assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string value) => tag == value;

        public T AddComponent<T>() where T : Component, new()
        {
            // Here Awake waits for the next Engine.Frame, whereas Unity calls it inside
            // AddComponent when the object is active.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        internal GameObject Copy(string copyName, Transform parent)
        {
            var copy = new GameObject(copyName) { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.parent = parent;
            foreach (Component component in components.Where(c => c != transform))
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Copy(child.name, copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public bool CompareTag(string value) => gameObject.CompareTag(value);
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        // Itself first, then its active descendants.
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform)
            {
                if (found == null && child.gameObject.activeSelf)
                {
                    found = child.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        // Itself first, then up its parents.
        public T GetComponentInParent<T>() where T : class =>
            GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();

        /// <summary>
        /// A shallow copy, so the clone's reference fields still point at the original's objects,
        /// whereas Unity's Instantiate remaps references inside the copied hierarchy.
        /// </summary>
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class ScriptableObject : Object { }

    // Positions and rotations are in world space; a parent's move does not carry its children.
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void RotateAround(Vector3 point, Vector3 axis, float degrees)
        {
            Quaternion turn = Quaternion.AngleAxis(degrees, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        public void LookAt(Vector3 target)
        {
            if (target != position)
            {
                rotation = Quaternion.LookRotation(target - position, Vector3.up);
            }
        }

        // Degrees about the object's own axes.
        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
    }

    public class Renderer : Component
    {
        // Set by the host: the mesh's bounds in world space.
        public Bounds bounds;
    }

    // An axis-aligned box of size around its transform's position.
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
    }
}
