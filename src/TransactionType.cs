/// <summary>
/// Seventeen transaction kinds numbered by position, from ConvertRubies at 0 to
/// PurchaseBuildingConstruction at 16. Inserting a member shifts every later value.
/// </summary>
public enum TransactionType
{
	ConvertRubies,
	PurchaseStars,
	PurchaseLives,
	PurchasePremium,
	PurchaseRubies,
	SpendLife,
	ReturnLife,
	LifeIncomeByTimer,
	LifeGift,
	ConvertRubiesWithBonus,
	RollbackRubies,
	BonusIncome,
	Cheats,
	ConvertRubiesToKeys,
	AdminRubies,
	QuestSystem,
	PurchaseBuildingConstruction
}
