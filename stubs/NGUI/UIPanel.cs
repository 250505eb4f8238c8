// Stand-in for NGUI's UIPanel: holds the panel alpha the scripts set.
using UnityEngine;

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

    internal override string Describe()
    {
        return "UIPanel alpha=" + Num(mAlpha);
    }
}
