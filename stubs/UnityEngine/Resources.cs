// Stand-in for UnityEngine.Resources: text assets and prefabs read from Resources/ beside the game assembly.
// A prefab is a JSON description of a hierarchy:
//   { "name": "Popup", "active": true, "position": [0, 0, 0], "scale": [1, 1, 1],
//     "components": [ { "type": "SmallItemPopup", "PopupName": "Window/Name", "enabled": true } ],
//     "children": [ { "name": "Window", ... } ] }
// A component field or property is set from the JSON value by its type: numbers, strings, bools, enum
// names, [x, y, z] vectors, [r, g, b, a] colours, arrays for lists, objects for [Serializable] classes.
// A reference to an object or component is its path inside the prefab ("" is the root), the field's type
// choosing the component there; a Material or Texture field gets a new blank asset of that name. A click
// target (NGUI's EventDelegate, a delegate such as UIEventListener.onClick or an Action, or UGUI's
// Button.onClick) is "Component.Method", the first such component in the prefab, or
// "Path/Component.Method", the one on the object at that path (a namespaced component by its full name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// Forgets the loaded assets, so the next Load reads the files again.
        /// </summary>
        internal static void Clear()
        {
            loaded.Clear();
        }

        static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>
        /// Returns the same asset on every call, or null when no file fits.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            // Only GameObject and component types are built as prefabs. Any other type is read as
            // a TextAsset, so Load<Texture2D> or Load<Sprite> gives null here, and the non-generic
            // overload gives a TextAsset. Unity would load the image asset instead.
            bool prefab = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            string key = (prefab ? "prefab:" : "text:") + path;
            if (!loaded.TryGetValue(key, out Object asset))
            {
                // Only files ending in .json, .txt or .csv, or with no extension, are found. Unity
                // also loads text assets from other extensions such as .bytes or .xml.
                string file = new[] { ".json", ".txt", ".csv", "" }.Select(e => Path.Combine(Root, path + e))
                    .FirstOrDefault(f => File.Exists(f) && (!prefab || f.EndsWith(".json")));
                if (file == null)
                {
                    return null;
                }
                string text = File.ReadAllText(file);
                asset = prefab ? PrefabLoader.Build(text) : new TextAsset(text) { name = Path.GetFileName(path) };
                loaded[key] = asset;
            }
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type))
            {
                return go.GetComponent(type);
            }
            return asset;
        }
    }

    static class PrefabLoader
    {
        internal static GameObject Build(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                var objects = new List<(GameObject, JsonElement)>();
                GameObject root = Create(doc.RootElement, null, objects);
                foreach ((GameObject go, JsonElement element) in objects)
                {
                    if (!element.TryGetProperty("components", out JsonElement components))
                    {
                        continue;
                    }
                    int index = 1;
                    foreach (JsonElement description in components.EnumerateArray())
                    {
                        Component component = go.components[index++];
                        foreach (JsonProperty property in description.EnumerateObject())
                        {
                            if (property.Name != "type")
                            {
                                SetMember(component, property.Name, property.Value, root);
                            }
                        }
                    }
                }
                return root;
            }
        }

        static GameObject Create(JsonElement element, Transform parent, List<(GameObject, JsonElement)> objects)
        {
            var go = new GameObject(element.GetProperty("name").GetString(), false);
            objects.Add((go, element));
            go.transform.SetParent(parent, false);
            if (element.TryGetProperty("active", out JsonElement active))
            {
                go.activeSelfFlag = active.GetBoolean();
            }
            if (element.TryGetProperty("position", out JsonElement position))
            {
                go.transform.localPosition = (Vector3)Convert(position, typeof(Vector3), null);
            }
            if (element.TryGetProperty("scale", out JsonElement scale))
            {
                go.transform.localScale = (Vector3)Convert(scale, typeof(Vector3), null);
            }
            if (element.TryGetProperty("components", out JsonElement components))
            {
                foreach (JsonElement description in components.EnumerateArray())
                {
                    // Each listed component is added in order, so the required ones it brings come
                    // after it and the indices above stay valid.
                    Type type = FindType(description.GetProperty("type").GetString());
                    var component = (Component)Activator.CreateInstance(type, true);
                    component.gameObject = go;
                    go.components.Add(component);
                }
                foreach (Component c in go.components.ToArray())
                {
                    foreach (RequireComponent require in c.GetType().GetCustomAttributes(typeof(RequireComponent), true))
                    {
                        if (go.GetComponent(require.type) == null)
                        {
                            go.AddComponent(require.type);
                        }
                    }
                }
            }
            if (element.TryGetProperty("children", out JsonElement children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    Create(child, go.transform, objects);
                }
            }
            return go;
        }

        static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            throw new ArgumentException("Prefab names an unknown type: " + name);
        }

        static void SetMember(object target, string name, JsonElement value, GameObject root)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    field.SetValue(target, Convert(value, field.FieldType, root));
                    return;
                }
                PropertyInfo property = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, Convert(value, property.PropertyType, root));
                    return;
                }
            }
            throw new ArgumentException("Prefab sets an unknown member " + target.GetType().Name + "." + name);
        }

        static object Convert(JsonElement value, Type type, GameObject root)
        {
            if (value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            if (type == typeof(Material))
            {
                return new Material { name = value.GetString() };
            }
            if (typeof(Texture).IsAssignableFrom(type))
            {
                return new Texture2D(1, 1) { name = value.GetString() };
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return Reference(value.GetString(), type, root);
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value.ToString());
            }
            if (type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Color) || type == typeof(Quaternion))
            {
                float[] n = value.EnumerateArray().Select(e => e.GetSingle()).ToArray();
                float At(int i, float fallback) => i < n.Length ? n[i] : fallback;
                if (type == typeof(Color))
                {
                    return new Color(n[0], n[1], n[2], At(3, 1));
                }
                if (type == typeof(Quaternion))
                {
                    return Quaternion.Euler(n[0], n[1], n[2]);
                }
                var v = new Vector3(n[0], n[1], At(2, 0));
                return type == typeof(Vector2) ? (object)(Vector2)v : v;
            }
            if (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = value.EnumerateArray().Select(e => Convert(e, element, root)).ToList();
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++)
                    {
                        array.SetValue(items[i], i);
                    }
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                items.ForEach(i => list.Add(i));
                return list;
            }
            if (value.ValueKind == JsonValueKind.String && type != typeof(string))
            {
                // A click target: a component and the name of its method.
                string target = value.GetString();
                int slash = target.LastIndexOf('/');
                string spec = target.Substring(slash + 1);
                int dot = spec.LastIndexOf('.');
                string[] parts = { spec.Substring(0, dot), spec.Substring(dot + 1) };
                Type owner = FindType(parts[0]);
                object component = (slash < 0
                    ? root.GetComponentsInChildren<Component>(true).FirstOrDefault(c => owner.IsInstanceOfType(c))
                    : root.transform.Find(target.Substring(0, slash))?.GetComponent(owner))
                    ?? throw new ArgumentException("Prefab has no " + parts[0] + " for " + target);
                if (typeof(Delegate).IsAssignableFrom(type))
                {
                    return Delegate.CreateDelegate(type, component, parts[1]);
                }
                if (typeof(Events.UnityEvent).IsAssignableFrom(type))
                {
                    var unityEvent = (Events.UnityEvent)Activator.CreateInstance(type);
                    unityEvent.AddListener((Events.UnityAction)Delegate.CreateDelegate(typeof(Events.UnityAction), component, parts[1]));
                    return unityEvent;
                }
                return Activator.CreateInstance(type, component, parts[1]);
            }
            if (value.ValueKind == JsonValueKind.Object)
            {
                object result = Activator.CreateInstance(type, true);
                foreach (JsonProperty property in value.EnumerateObject())
                {
                    SetMember(result, property.Name, property.Value, root);
                }
                return result;
            }
            return JsonSerializer.Deserialize(value.GetRawText(), type);
        }

        static Object Reference(string path, Type type, GameObject root)
        {
            Transform t = path.Length == 0 ? root.transform : root.transform.Find(path);
            if (t == null)
            {
                throw new ArgumentException("Prefab " + root.name + " has no object at " + path);
            }
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                return t.gameObject;
            }
            return t.GetComponent(type) ?? throw new ArgumentException("Prefab object " + path + " has no " + type.Name);
        }
    }
}
