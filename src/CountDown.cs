/*
 * Counts a number of seconds down each frame and writes the time into the UILabel on the same
 * object, either as a visible countdown with an optional fill sprite or as a hidden countdown that
 * only shows a zero reading and an optional error button. SetTimer picks the mode and the starting
 * value. Update subtracts the base class's real-time delta from myTimer and, on reaching zero,
 * runs onTimerFinished once through RunTimerFinished. SetSyncAction installs one action that runs
 * on every pause or focus change and also as the finish callback.
 */
using System;
using UnityEngine;

public class CountDown : IgnoreTimeScale
{
	/// <summary>
	/// Remaining seconds. SetTimer overwrites it and Update lowers it, so it can fall below zero on
	/// the last frame.
	/// </summary>
	public float myTimer = 20f;

    private bool timerEnabled;
    private bool invisibleTimerEnabled;

    private bool hideSeconds;

    /// <summary>
    /// Supplied by SetTimer. Its object is shown when the hidden countdown starts and hidden when a
    /// visible countdown starts or both modes are turned off.
    /// </summary>
    private UIButton errorButton;


    private UILabel myLabel;
    public Action onTimerFinished;

    public UIBasicSprite fillImage;

    /// <summary>
    /// Divisor for the fill ratio. SetTimer never assigns it, so it has to be set apart from the
    /// starting time.
    /// </summary>
    public float timerMaxSeconds;


	private void Awake()
	{
        // Update writes to myLabel in both countdown modes, so this object is expected to carry a
        // UILabel.
        if (transform.GetComponent<UILabel>() != null)
        {
            myLabel = transform.GetComponent<UILabel>();
        }
        else
        {
            Debug.LogWarning("CountDown trebujet UILabel dlja raboti");
        }

        if (timerEnabled && myLabel != null && myTimer > 0f)
        {
            DisableInvisibleTimer();
        }


        ShowFill(false);
    }

	private void EnableInvisibleTimer()
    {
        invisibleTimerEnabled = true;

        if (errorButton != null)
        {
            NGUITools.SetActiveSelf(errorButton.gameObject, true);
        }
    }

    private void DisableInvisibleTimer()
    {
        invisibleTimerEnabled = false;

        if (errorButton != null)
        {
            NGUITools.SetActiveSelf(errorButton.gameObject, false);
        }
    }


    private void Update()
	{

        if (timerEnabled)
        {
            myTimer -= UpdateRealTimeDelta();

            int hours = 0;
            int minutes = 0;
            int seconds = 0;

            if (fillImage != null)
            {
                // With timerMaxSeconds 60 and 15 s left the fill is 0.25. The clamp keeps the
                // value within 0..1 after the timer drops below zero.
                fillImage.fillAmount = Mathf.Clamp01(myTimer / timerMaxSeconds);
            }

            if (myTimer > 0f)
            {
                // For myTimer 3725: hours = 1, minutes = floor(62.08 - 60) = 2 and seconds =
                // floor(3725 - 120 - 3600) = 5. The label shows hours, then minutes and seconds
                // through Utils.Format00, or drops the seconds when hideSeconds is set.
                hours = Mathf.FloorToInt(myTimer / 3600);
                minutes = Mathf.FloorToInt(myTimer / 60 - hours * 60);
                seconds = Mathf.FloorToInt(myTimer - minutes * 60 - hours * 3600);
            }
            else
            {
                // All three parts stay 0 on this frame, so the label is still written once through
                // the minutes:seconds branch, showing zero.
                timerEnabled = false;

                if (onTimerFinished != null)
                {
                    RunTimerFinished();
                }

            }

            if (hours > 0)
            {
                if (hideSeconds)
                {
                    myLabel.text = string.Format("{0:0}:{1}", hours, Utils.Format00(minutes));
                }
                else
                {
                    myLabel.text = string.Format("{0:0}:{1}:{2}", hours, Utils.Format00(minutes), Utils.Format00(seconds));
                }
            }
            else
            {
                myLabel.text = string.Format("{0:0}:{1}", minutes, Utils.Format00(seconds));
            }
        }
        else if (invisibleTimerEnabled)
        {
            myTimer -= UpdateRealTimeDelta();

            if (myTimer <= 0f)
            {
                invisibleTimerEnabled = false;

                if (onTimerFinished != null)
                {
                    RunTimerFinished();
                }
            }


            // This mode never shows the time left. The label holds a fixed zero reading for as
            // long as it counts.
            myLabel.text = string.Format("{0:0}:{1}", 0, Utils.Format00(0));
        }

        else
        {
            // With both modes off, an assigned callback runs once, on the next frame.
            if (onTimerFinished != null)
            {
                Debug.Log("Timer finished - running action!");
                RunTimerFinished();
            }
        }
	}

    /// <summary>
    /// The finish action is taken before it runs, so it runs once and may set a new one.
    /// </summary>
    private void RunTimerFinished()
    {
        Action finished = onTimerFinished;
        onTimerFinished = null;
        finished();
    }


    public void SetTimer(float timer, int invisibleTimeout = 0, bool hideSeconds = false, UIButton errorButton = null)
    {
        this.errorButton = errorButton;
        this.hideSeconds = hideSeconds;

        myTimer = timer;
        // A positive time starts the visible mode. Otherwise invisibleTimeout decides between a
        // hidden countdown and no countdown.
        if (timer > 0f)
        {
            timerEnabled = true;
            ShowFill(true);
            DisableInvisibleTimer();
        }
        else
        {
            

            ShowFill(false);

            if (invisibleTimeout > 0)
            {
                // For example, SetTimer(0, 30) shows the zero reading, reveals the error button,
                // and runs the finish callback after 30 s.
                myTimer = invisibleTimeout;
                timerEnabled = false;
                EnableInvisibleTimer();
            }
            else
            {
                // With both modes off, a finish callback that is already set runs on the next
                // Update.
                myTimer = 0f;
                timerEnabled = false;
                DisableInvisibleTimer();
            }
        }

      
    }

    private Action syncAction;

    /// <summary>
    /// The paused flag is ignored: the sync action runs both when pausing and when resuming, and
    /// OnApplicationFocus likewise runs it on both losing and gaining focus.
    /// </summary>
    public void OnApplicationPause(bool paused)
    {
        if (syncAction != null)
        {
            syncAction();
        }
               
    }

    public void OnApplicationFocus(bool focusStatus)
    {
        if (syncAction != null)
        {
            syncAction();
        }
    }

    /// <summary>
    /// The same delegate also becomes the finish callback. RunTimerFinished clears that after one
    /// run, while syncAction stays in place for later pause and focus events.
    /// </summary>
    public void SetSyncAction(Action sync)
    {
        syncAction = sync;
        onTimerFinished = sync;
    }

    /// <summary>
    /// Does nothing when no fill sprite is assigned, so callers need not check.
    /// </summary>
    public void ShowFill(bool value)
    {
        if (fillImage != null)
        {
            NGUITools.SetActive(fillImage.gameObject, value);
        }
        
    }
}
