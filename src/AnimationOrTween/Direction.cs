/*
 * Playback direction with explicit signs: Reverse is -1, Toggle is implicitly 0 and Forward is 1.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle,
		Forward
	}
}
