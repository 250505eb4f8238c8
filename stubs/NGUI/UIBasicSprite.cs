// Stand-in for NGUI's UIBasicSprite and UI2DSprite: the flip and fill state shared by sprite widgets.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    [SerializeField] Flip mFlip = Flip.Nothing;
    [SerializeField] float mFillAmount = 1f;

    public Flip flip { get { return mFlip; } set { mFlip = value; } }
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UI2DSprite : UIBasicSprite
{
}
