// Stand-in for NGUI's NGUITools: the object helpers the scripts call.
using UnityEngine;

public static class NGUITools
{
    /// <summary>A copy of prefab under parent, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)Object.Instantiate(prefab, parent.transform);
        go.layer = parent.layer;
        return go;
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj != null)
        {
            Object.DestroyImmediate(obj);
        }
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    /// <summary>Changes the active state only when it differs, so no needless enable/disable runs.</summary>
    public static void SetActiveSelf(GameObject go, bool state)
    {
        if (go != null && go.activeSelf != state)
        {
            go.SetActive(state);
        }
    }

    /// <summary>Sizes the object's BoxCollider to its widget.</summary>
    public static void UpdateWidgetCollider(GameObject go)
    {
        var box = go.GetComponent<BoxCollider>();
        var widget = go.GetComponent<UIWidget>();
        if (box != null && widget != null)
        {
            box.size = new Vector3(widget.width, widget.height, box.size.z);
        }
    }
}
