// Stand-in for NGUI's NGUITools: the object helpers the scripts call.
using UnityEngine;

public static class NGUITools
{
    /// <summary>A copy of prefab under parent, at the parent's origin with no rotation and unit scale, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)Object.Instantiate(prefab, parent.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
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
