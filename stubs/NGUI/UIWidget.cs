// Stand-in for NGUI's UIRect and UIWidget: the widget state (color, alpha, size, depth) the scripts set.
using System.Globalization;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    /// <summary>Number text for the scene dump, e.g. 0.5 or 1.</summary>
    internal static string Num(float v)
    {
        return v.ToString("0.##", CultureInfo.InvariantCulture);
    }
}

public class UIWidget : UIRect
{
    [SerializeField] Color mColor = Color.white;
    [SerializeField] int mWidth = 100;
    [SerializeField] int mHeight = 100;
    [SerializeField] int mDepth;
    /// <summary>When set, a size change also resizes the object's BoxCollider.</summary>
    public bool autoResizeBoxCollider;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public int width { get { return mWidth; } set { mWidth = value; OnResized(); } }
    public int height { get { return mHeight; } set { mHeight = value; OnResized(); } }

    void OnResized()
    {
        if (autoResizeBoxCollider)
        {
            NGUITools.UpdateWidgetCollider(gameObject);
        }
    }

    /// <summary>Snaps the local position to whole pixels and the scale to one.</summary>
    public virtual void MakePixelPerfect()
    {
        var p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), Mathf.RoundToInt(p.z));
        transform.localScale = Vector3.one;
    }

    internal override string Describe()
    {
        return GetType().Name + " alpha=" + Num(alpha);
    }
}
