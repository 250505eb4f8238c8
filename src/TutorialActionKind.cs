/// <summary>
/// Tutorial targets in numbered blocks: board parts 1 to 5, mechanics 10 to 18, boosters 25 to 31
/// with no member at 27, and tasks from 40.
/// </summary>
public enum TutorialActionKind
{
	None,
	CurrentBoard,
	Deck,
	Stash,
	AdditionalJoker,
	Top,
	Lians = 10,
	Gold,
	Blue,
	Mummy,
	Leafs,
	Key,
	Lock,
	Green,
	Rotate,
	BoosterJoker = 25,
	BoosterRemoveAllMummy,
	BoosterLians = 28,
	BoosterOpenAllLocks,
	BoosterRemoveAllLeafs,
	BoosterShowAllBoardCards,
	TaskCardsInRow = 40,
	BoosterTutorial,
	CoinsPanel
}
