// Stand-in for the Unity engine's GameObject (not the engine): only what this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        private List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        /// <summary>
        /// Passing typeof(RectTransform) gives the object a RectTransform instead of a Transform, as for UI objects.
        /// </summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            transform = rect ? new RectTransform() : new Transform();
            Attach(transform);
            EngineLoop.Register(this);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform) && type != typeof(Transform))
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal List<Component> Components
        {
            get { return components; }
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            active = value;
            if (!wasActive && activeInHierarchy)
            {
                AwakeHierarchy();
            }
            else if (wasActive && !activeInHierarchy)
            {
                EngineLoop.DisableHierarchy(this);
            }
        }

        /// <summary>
        /// Compares the whole name only, so a name with '/' finds just an object literally named
        /// that way, unlike Unity, which reads '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in EngineLoop.Objects())
            {
                if (gameObject.name == name && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                // A required RectTransform is left to the constructor (typeof(RectTransform) there).
                if (!typeof(Transform).IsAssignableFrom(require.requiredType) && GetComponent(require.requiredType) == null)
                {
                    AddComponent(require.requiredType);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (activeInHierarchy)
            {
                EngineLoop.Awaken(component as MonoBehaviour);
            }
            return component;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>(false);
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform current = transform; current != null; current = current.parent)
            {
                if (current.gameObject.activeInHierarchy)
                {
                    T component = current.gameObject.GetComponent<T>();
                    if (component != null)
                    {
                        return component;
                    }
                }
            }
            return default(T);
        }

        private void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components)
            {
                if (component is T)
                {
                    found.Add((T)(object)component);
                }
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Collect(found, includeInactive);
            }
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        internal void Detach(Component component)
        {
            components.Remove(component);
        }

        /// <summary>
        /// Awake (once) and OnEnable for the behaviours of an object that has just become active, children included.
        /// </summary>
        internal void AwakeHierarchy()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                EngineLoop.Awaken(component as MonoBehaviour);
            }
            foreach (Transform child in transform.Children())
            {
                child.gameObject.AwakeHierarchy();
            }
        }

        internal GameObject CloneHierarchy(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = (GameObject)CloneShallow();
            map[this] = copy;
            copy.components = new List<Component>();
            foreach (Component component in components)
            {
                Component cloned = component.CloneFor(copy);
                copy.components.Add(cloned);
                map[component] = cloned;
            }
            copy.transform = (Transform)map[transform];
            copy.transform.SetParentRaw(parent);
            EngineLoop.Register(copy);
            foreach (Transform child in transform.Children())
            {
                child.gameObject.CloneHierarchy(copy.transform, map);
            }
            return copy;
        }
    }
}
