using UnityEngine;

/// <summary>
/// Calls OnResize on Awake and whenever the screen size changes.
/// </summary>
public class ScreenSizeListener : MonoBehaviour
{
    int width;
    int height;

    protected internal void Awake()
    {
        Resize();
    }

    void Update()
    {
        if (width != Screen.width || height != Screen.height)
        {
            Resize();
        }
    }

    void Resize()
    {
        width = Screen.width;
        height = Screen.height;
        OnResize();
    }

    public static bool IsWide()
    {
        return Screen.width >= Screen.height;
    }

    /// <summary>
    /// Hook run with the new screen size.
    /// </summary>
    protected virtual void OnResize()
    {
    }
}
