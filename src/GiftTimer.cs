/*
 * Gets or adds a CountDown when enabled, sets its timer and label text, and makes CheckGiftTimer
 * the finish callback, so the check runs again when the countdown ends.
 */
using UnityEngine;
using System;
using Smart.Time;

public class GiftTimer : MonoBehaviour {

	public bool hideSeconds = false;
	internal Action onTimerFinish = null;

	private void CheckGiftTimer()
	{
		CountDown countDown = GetComponent<CountDown>() ?? gameObject.AddComponent<CountDown>();

		if(countDown != null)
		{
			float seconds = 0;
			if(seconds > 0)
			{
				countDown.SetTimer(seconds, 0, hideSeconds);
				countDown.SetSyncAction(CheckGiftTimer);
				if(onTimerFinish != null)
				{
					countDown.onTimerFinished = onTimerFinish;
				}
				else
				{
					countDown.onTimerFinished = CheckGiftTimer;
				}
			}
			else
			{
				// Shows zero in the UILabel on the CountDown's object before the timer is set.
				countDown.GetComponent<UILabel>().text = "00:00";
				countDown.SetTimer(0f, 15, hideSeconds);
				countDown.onTimerFinished = CheckGiftTimer;
			}
		}
	}

	private void OnEnable() 
	{
		CheckGiftTimer();
	}
}
