/// <summary>
/// Reasons a level was lost, numbered from None at 0.
/// </summary>
public enum LostCondition
{
	None,
	TimeOut,
	MovesOut,
	ManualLost,
	RemainingCards,
	CardsInRow,
	CoinsLeft
}
