/// <summary>
/// Spells numbered in blocks: TimeFreeze to RemoveCard run from 100 to 109, and RemoveAllMummy to
/// RemoveAllLeafs run from 200 to 205. None is 0.
/// </summary>
public enum SpellKind
{
	None,
	TimeFreeze = 100,
	Shuffle,
	Joker,
	Mega,
	Killer,
	AddMoves,
	AddTime,
	ShuffleNoGold,
	BuyCoins,
	RemoveCard,
	RemoveAllMummy = 200,
	ShowNextDeckCard,
	ShowAllBoardCards,
	RemoveAllLians,
	OpenAllLocks,
	RemoveAllLeafs
}
