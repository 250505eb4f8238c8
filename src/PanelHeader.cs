/*
 * Sets the draw depth of the UISprite on the same object, looking the sprite up once and caching
 * it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PanelHeader : MonoBehaviour
{
    UISprite uiSprite;
    internal UISprite GetUISprite()
    {
        if (uiSprite == null)
        {
            uiSprite = GetComponent<UISprite>();
        }
        return uiSprite;
    }

    public void SetDepth(int depth)
    {
        GetUISprite().depth = depth;
    }
}
