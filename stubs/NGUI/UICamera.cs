// Stand-in for NGUI's UICamera: the global click hook and the selected object.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    /// <summary>Called with each tapped object before its own OnClick handlers.</summary>
    public static VoidDelegate onClick;
    public static GameObject selectedObject;
}
