/// <summary>
/// Fifteen board mechanics and goals after None at 0.
/// </summary>
public enum MechanicKind
{
	None,
	Blue,
	Gold,
	Green,
	Lians,
	Mummy,
	Coins,
	Locks,
	Leafs,
	Rotate,
	AdditionalJoker,
	NeedCardsInRow,
	NeedCoinsLeft,
	Scores,
	NeedRemainingBoardCards,
	StashDisabled
}
