// Stand-in for UnityEngine.GameObject: a named, activatable holder of components in the scene graph.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        /// <summary>
        /// A root of the scene; prefab assets and copies under construction are not, so they are
        /// never active in the hierarchy.
        /// </summary>
        internal bool inScene;
        internal bool keepOnLoad;
        /// <summary>
        /// A plain field, so any int is kept here, whereas Unity's layer property rejects values
        /// outside 0 to 31.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            if (inScene)
            {
                EngineHost.roots.Add(this);
            }
            // Every object gets a RectTransform, so UGUI's rectTransform works on any object.
            components.Add(new RectTransform { gameObject = this });
        }

        /// <summary>
        /// Always returns the RectTransform that the constructor adds, whereas in Unity most
        /// objects have a plain Transform.
        /// </summary>
        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfFlag; }
        }

        public bool activeInHierarchy
        {
            get
            {
                // A destroyed object gives false here, whereas Unity throws when a destroyed
                // object is read.
                if (!activeSelfFlag || destroyed)
                {
                    return false;
                }
                Transform parent = transform.parent;
                return parent != null ? parent.gameObject.activeInHierarchy : inScene;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            bool now = activeInHierarchy;
            if (!was && now)
            {
                EngineHost.Activate(this);
            }
            else if (was && !now)
            {
                EngineHost.Deactivate(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.type) == null)
                {
                    AddComponent(require.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
            {
                EngineHost.Wake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> list, bool includeInactive)
        {
            list.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.children)
            {
                if (includeInactive || child.gameObject.activeSelf)
                {
                    Collect(child.gameObject, list, includeInactive);
                }
            }
        }

        /// <summary>
        /// Calls the named method on every MonoBehaviour of this object that declares it, at any
        /// access level, as Unity does.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    received |= behaviour.Call(methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
