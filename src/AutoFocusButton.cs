using UnityEngine;

/// <summary>
/// Gives a button the keyboard and controller focus.
/// </summary>
public static class AutoFocusButton
{
    public static void Set(GameObject go)
    {
        UICamera.selectedObject = go;
    }
}
