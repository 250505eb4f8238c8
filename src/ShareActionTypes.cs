/// <summary>
/// Share actions, each tagged with a lowercase KindValue string. Most tags follow the member name,
/// but several do not: BuyItem carries "buy", LevelUp carries "levelup", CollectArtifact carries
/// "collect_artifact_ingame" and BuyNoAds carries "buy_current_offer_lastmodal". A tag therefore
/// cannot be derived from the name.
/// </summary>
public enum ShareActionTypes
{
	[KindValue("bonus_daily")]
	BonusDaily,
	[KindValue("bonus_referral")]
	BonusReferral,
	[KindValue("bonus_per_day")]
	BonusPerDay,
	[KindValue("bonus_onetime")]
	BonusOneTime,
	[KindValue("bonus_vip")]
	BonusVip,
	[KindValue("collect_artifact_ingame")]
	CollectArtifact,
	[KindValue("unlock_monster")]
	UnlockMonster,
	[KindValue("unlock_spell")]
	UnlockSpell,
	[KindValue("unlock_building")]
	UnlockBuilding,
	[KindValue("upgrade_monster")]
	UpgradeMonster,
	[KindValue("upgrade_spell")]
	UpgradeSpell,
	[KindValue("upgrade_building")]
	UpgradeBuilding,
	[KindValue("buy")]
	BuyItem,
	[KindValue("buy_vip")]
	BuyVip,
	[KindValue("levelup")]
	LevelUp,
	[KindValue("win")]
	Win,
	[KindValue("buy_current_offer_lastmodal")]
	BuyNoAds
}
