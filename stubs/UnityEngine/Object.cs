// Stand-in for UnityEngine.Object: names, Unity's null test for destroyed objects, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// Takes effect at the end of the frame, as in Unity.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                EngineHost.pendingDestroy.Add(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj != null)
            {
                EngineHost.DestroyNow(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                // Marks the root of any object passed in, whereas Unity warns and applies
                // DontDestroyOnLoad only to root objects or components on them.
                go.transform.root.gameObject.keepOnLoad = true;
            }
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, null, null);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, null, t =>
            {
                t.position = position;
                t.rotation = rotation;
            });
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Clone(original, parent, null);
        }

        /// <summary>
        /// Copies the hierarchy as Unity does: the serialized fields of every component (public or
        /// [SerializeField]) are copied, and references into the copied hierarchy are re-pointed to the
        /// copies. Awake and OnEnable run once the whole copy is in place.
        /// </summary>
        static Object Clone(Object original, Transform parent, Action<Transform> place)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // MemberwiseClone copies shallowly, so list or array fields are the same instances
                // as the original's. Unity gives the copy of an asset its own copies of serialized
                // collections.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneObject(source, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, pair.Value, map, 0);
                }
            }
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            else
            {
                clone.inScene = true;
                EngineHost.roots.Add(clone);
            }
            place?.Invoke(clone.transform);
            if (clone.activeInHierarchy)
            {
                EngineHost.Activate(clone);
            }
            return map[original];
        }

        static GameObject CloneObject(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, false);
            go.activeSelfFlag = source.activeSelf;
            go.layer = source.layer;
            map[source] = go;
            Transform from = source.transform, to = go.transform;
            map[from] = to;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            ((RectTransform)to).sizeDelta = ((RectTransform)from).sizeDelta;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.gameObject = go;
                    if (c is Behaviour b)
                    {
                        ((Behaviour)copy).enabledFlag = b.enabledFlag;
                    }
                    go.components.Add(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in from.children)
            {
                CloneObject(child.gameObject, map).transform.SetParent(to, false);
            }
            return go;
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            return !f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                && !typeof(Delegate).IsAssignableFrom(f.FieldType);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (IsSerialized(f))
                    {
                        yield return f;
                    }
                }
            }
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
            {
                object value = CopyValue(f.GetValue(from), f.FieldType, map, depth);
                if (value != Skip)
                {
                    f.SetValue(to, value);
                }
            }
        }

        static readonly object Skip = new object();

        static object CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            // A null list, array or [Serializable] object stays null in the copy, whereas Unity's
            // serializer gives the copy an empty or default-built one.
            if (value == null)
            {
                return null;
            }
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object copy) ? copy : o;
            }
            // Copies by the runtime type of the value, whereas Unity serializes a plain field by
            // its declared type, so a subclass instance comes back as the base type there.
            Type t = value.GetType();
            if (t.IsValueType || value is string)
            {
                return value;
            }
            if (depth > 7)
            {
                return Skip;
            }
            if (value is Array array)
            {
                Type element = t.GetElementType();
                Array result = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object item = CopyValue(array.GetValue(i), element, map, depth + 1);
                    result.SetValue(item == Skip ? null : item, i);
                }
                return result;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = t.GetGenericArguments()[0];
                var result = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                {
                    object copy = CopyValue(item, element, map, depth + 1);
                    result.Add(copy == Skip ? null : copy);
                }
                return result;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t))
            {
                object result = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                    ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                CopyFields(value, result, map, depth + 1);
                return result;
            }
            return Skip;
        }
    }
}
