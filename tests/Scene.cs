using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Builds objects as a scene holds them.
/// </summary>
static class Scene
{
    /// <summary>
    /// A new object holding a T, under parent or a root.
    /// </summary>
    public static T Make<T>(string name, Component parent = null) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Gives each unset public object or component field of c a child of that name.
    /// </summary>
    public static T Wire<T>(T c) where T : Component
    {
        foreach (FieldInfo f in c.GetType().GetFields())
        {
            bool component = typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract;
            if (f.GetValue(c) == null && (component || f.FieldType == typeof(GameObject)))
            {
                var go = new GameObject(f.Name);
                go.transform.SetParent(c.transform, false);
                f.SetValue(c, component ? go.AddComponent(f.FieldType) : go);
            }
        }
        return c;
    }

    /// <summary>
    /// An inactive root: its behaviours wake once it is set up and activated.
    /// </summary>
    public static GameObject Inactive(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", got " + actual);
    }
}
