// Stand-in for NGUI's UISprite, UIAtlas and UISpriteData: a named sprite from an atlas of sprite names.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

    /// <summary>Makes the sprite pixel perfect, then shrinks it, keeping its aspect, so neither side exceeds maxSpriteDimension.</summary>
    public void MakePixelPerfect(int maxSpriteDimension)
    {
        MakePixelPerfect();
        int largest = Mathf.Max(width, height);
        if (largest > maxSpriteDimension)
        {
            float k = (float)maxSpriteDimension / largest;
            width = Mathf.RoundToInt(width * k);
            height = Mathf.RoundToInt(height * k);
        }
    }

    internal override string Describe()
    {
        return "UISprite sprite=" + mSpriteName + " alpha=" + Num(alpha) + (flip != Flip.Nothing ? " flip=" + flip : "")
            + (fillAmount < 1f ? " fill=" + Num(fillAmount) : "");
    }
}

public class UIAtlas : MonoBehaviour
{
    public List<string> spriteNames = new List<string>();

    /// <summary>The sprite of that name, or null when the atlas has none.</summary>
    public UISpriteData GetSprite(string name)
    {
        return spriteNames.Contains(name) ? new UISpriteData { name = name } : null;
    }
}

public class UISpriteData
{
    public string name;
}
