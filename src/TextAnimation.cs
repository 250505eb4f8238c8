/*
 * Drives a floating text popup made of an NGUI label and an optional background widget. Start or
 * Reset arms a Timer of animDuration seconds, and Update closes the popup when it ends, which runs
 * onFinished once. OnDestroy does the same if the object goes away first. StartAnimation moves the
 * label upward and scales it in, and ResetAlpha fades it out over the last part of the duration. A
 * static counter, shared by every instance, and the color index spread popups vertically.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TextAnimation : MonoBehaviour
{

    public List<Color> colors;

    public bool alphaAnimations = true;
    public UILabel textNgui;

    public UIWidget back;

    [NonSerialized]
    internal Vector3 initialPos;

    private bool followTarget;

    public float animDuration = 1f;

    /// <summary>
    /// Makes Close run only while the popup is live, so the timer path and OnDestroy do not both
    /// fire onFinished.
    /// </summary>
    private bool alive;

    /// <summary>
    /// Shared by every instance and never reset, so successive popups cycle through four vertical
    /// slots.
    /// </summary>
    private static int count = 0;

    [NonSerialized]
    internal Timer destroyTimer;

    private int colorKind;

    public Action onFinished;

    public virtual void Start()
    {
        destroyTimer = new Timer(animDuration);      

        alive = true;
    }

    public virtual void ResetAlpha()
    {
        // The fade only runs when both the global switch and this instance's flag are on.
        if (GlobalSetup.alphaAnimations && alphaAnimations)
        {
            float to = 0f;
            float from = 1f;

            float alpha = 0f;

            textNgui.alpha = from;

            float alphaAnim = 0.4f;

            // The fade takes the last 0.4 s: with animDuration 1 it starts at 0.6 s and ends at
            // 1.0 s. The background tween sets no start value and fades from its current alpha.
            float delay  = animDuration - alphaAnim;
            var tween = TweenAlpha.Begin(textNgui.gameObject, alphaAnim, alpha);
            tween.ignoreTimeScale = false;
            tween.from = from;
            tween.delay = delay;

            if (back != null)
            {
                var tween2 = TweenAlpha.Begin(back.gameObject, alphaAnim, alpha);
                tween2.ignoreTimeScale = false;
                tween2.delay = delay;
               
            }

            var tween3 = TweenLabelEffectAlpha.Begin(textNgui.gameObject, alphaAnim, to);

            tween3.ignoreTimeScale = false;
            tween3.delay = delay;

            // The final argument makes the handler one-shot. This handler and Close both clear
            // onFinished after calling it, so the callback runs once, whichever happens first.
            EventDelegate.Set(tween.onFinished, delegate ()
            {
                if (onFinished != null)
                {                                       
                    onFinished();
                    onFinished = null;
                }
            }, true);

            // Sets the label to full opacity again after the tweens are created, so it starts
            // fully visible until the delay runs out.
            textNgui.alpha = from;
        }
    }

    void Update()
    {
        if (alive)
        {
            if (destroyTimer.IsEnded())
            {
                Close();                  
            }         
        }
    }

    private void OnDestroy()
    {
        if (alive)
        {
            Close();
        }
    }

    internal void  Close()
    {
        alive = false;

        if (onFinished != null)
        {
            onFinished();
            onFinished = null;
        }

    }

    public void SetText(string newText, bool resetAlpha = false)
    {
        if (resetAlpha)
        {
            ResetAlpha();
        }
        textNgui.text = newText;
    }

    public void SetFontSize(float f)
    {
        // The size is truncated to an int, so 17.9 becomes 17. The label then bounces from 1.3x
        // down to normal scale over one second.
        textNgui.fontSize = (int) f;

        TweenScale scale = TweenScale.Begin(textNgui.gameObject, 1f, Vector3.one);
        scale.ignoreTimeScale = false;
        scale.from = Vector3.one * 1.3f;

        scale.method = UITweener.Method.BounceIn;
    }

    public void SetPosition(Vector3 position)
    {
        // Maps a world point seen by the main camera into the GUI camera's space through screen
        // coordinates.
        Vector3 pos = Camera.main.WorldToScreenPoint(position);

        transform.position = GuiBase.GuiCamera.ScreenToWorldPoint(pos);

        // Keeps x and y but sets the local z to zero.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y);        
    }
   

    public virtual void StartAnimation(bool follow = true)
    {
        followTarget = follow;

        Vector3 offset = GetPositionOffset();

        // The label rises 70 units above its slot offset over animDuration, while a 0.4 s bounce
        // scales it up from zero.
        Vector3 actualOffset = new Vector3(0, 70f, 0f) + offset;
        TweenPosition tween = TweenPosition.Begin(textNgui.gameObject, animDuration, actualOffset);
        tween.ignoreTimeScale = false;

        tween.from = Vector3.zero + offset;
        
        TweenScale tween2 = TweenScale.Begin(textNgui.gameObject, 0.4f, Vector3.one);
        tween2.ignoreTimeScale = false;
        tween2.method = UITweener.Method.BounceIn;

        tween2.from = Vector3.zero;
    }


    private Vector3 GetPositionOffset()
    {
        count++;
        int x = 4;
        int step = 8;
        int ystep = 12;       

        // With four slots of 8 units, centred by subtracting 12, counts 1, 2, 3 and 4 give y = -4,
        // 4, 12 and -12. Then colorKind adds 12 per step.
        Vector3 offset = new Vector3(0, ((count % x) * step) - ((x - 1) * step) / 2.0f, 0);
        Vector3 ystemp = new Vector3(0, colorKind * ystep, 0);          

        return offset + ystemp;
    }

    public void SetColor(int newColor)
    {
        colorKind = newColor;
        // colors must be non-empty, because the modulo divides by its count. A negative colorKind
        // gives a negative remainder in C# (-1 % 3 is -1), so the range check leaves the gradient
        // unchanged.
        int colorIndex = colorKind % colors.Count;
        if (colorIndex >= 0 && colorIndex < colors.Count)
        {
            textNgui.gradientBottom = colors[colorIndex];
        }
    }

    public void UpdateInitialPosition(Vector3 vector3)
    {
        SetPosition(vector3);
    }

    /// <summary>
    /// Calls Start again, which creates a new timer and marks the popup live, so one instance can
    /// be reused for another run.
    /// </summary>
    public void Reset()
    {
        Start();
    }
}
