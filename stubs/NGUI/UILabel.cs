// Stand-in for NGUI's UILabel: holds the label state the scripts set.
using UnityEngine;

/// <summary>
/// Setters here only store values, unlike NGUI, where a change reprocesses and redraws the label.
/// </summary>
public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] Color mGradientBottom = Color.white;
    [SerializeField] Color mEffectColor = Color.black;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
    public Color gradientBottom { get { return mGradientBottom; } set { mGradientBottom = value; } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }

    internal override string Describe()
    {
        return "UILabel \"" + mText.Replace("\r", "").Replace("\n", "\\n") + "\" alpha=" + Num(alpha);
    }
}
