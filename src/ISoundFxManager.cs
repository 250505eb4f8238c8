/*
 * Supplies three star audio clips through separate getters.
 */
using UnityEngine;

public interface ISoundFxManager
{
	AudioClip GetGotStar1();

	AudioClip GetGotStar2();

	AudioClip GetGotStar3();
}
