using UnityEngine;

/// <summary>
/// The level popup's side panel.
/// </summary>
public class SidePanel : MonoBehaviour
{
    public void SetVisible(bool visible)
    {
        NGUITools.SetActiveSelf(gameObject, visible);
    }
}
