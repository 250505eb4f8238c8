// Stand-in for NGUI's UITexture: a widget showing a texture, or a material's texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    [SerializeField] Material mMaterial;
    [SerializeField] Shader mShader;

    public Texture mainTexture
    {
        get { return mTexture != null ? mTexture : mMaterial != null ? mMaterial.mainTexture : null; }
        set { mTexture = value; }
    }
    public Material material { get { return mMaterial; } set { mMaterial = value; } }
    public Shader shader { get { return mShader; } set { mShader = value; } }

    /// <summary>Also sizes the widget to its texture.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        var tex = mainTexture;
        if (tex != null)
        {
            width = tex.width;
            height = tex.height;
        }
    }

    internal override string Describe()
    {
        var tex = mainTexture;
        return "UITexture texture=" + (tex != null ? tex.name : "none") + " alpha=" + Num(alpha);
    }
}
