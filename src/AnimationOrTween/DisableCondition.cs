/*
 * Disable choices numbered -1, 0 and 1, with the same signs as Direction: DisableAfterReverse is
 * -1 and DisableAfterForward is 1.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward
	}
}
