/// <summary>
/// Tutorials counting up by one from HowToPlay at 51, so BoosterShowNextDeckCard is 81. None stays
/// 0, and no member is numbered 1 to 50. Inserting a member shifts every later value.
/// </summary>
public enum TutorialKind
{
	None,
	HowToPlay = 51,
	CardDrop,
	CardDeck,
	GoldCard,
	CardBox,
	Joker,
	Mummy,
	MummyUse,
	AdditionalJoker,
	BlueCard,
	Lians,
	LiansUse,
	Locks,
	LocksUse,
	FalingLeafs,
	LiansSecondColor,
	LiansSecondColorUse,
	ShuffleCards,
	BoosterJoker,
	BoosterRemoveAllMummy,
	BoosterLians,
	BoosterOpenAllLocks,
	BoosterRemoveAllLeafs,
	CardsInARowStreak,
	AfterJoker,
	EarnCoins,
	BuyWithCoins,
	BoosterRemoveCard,
	UnlockCardBox,
	BoosterShowAllBoardCards,
	BoosterShowNextDeckCard
}
